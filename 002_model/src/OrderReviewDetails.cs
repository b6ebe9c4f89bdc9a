/*
 * Holds one review record keyed by OrderReviewID and linked by OrderID, with body, reply, type,
 * time, IP and two int markers. Each property is a direct field read or write.
 */
using System;
namespace model
{
    /// <summary>
    /// 评论表模型
    /// </summary>
    public class OrderReviewDetails
    {
        private int orderReviewID;
        private int orderID;
        private string body;
        /// <summary>
        /// Separate from Body and null until assigned, so a null here is how an object with no
        /// reply looks.
        /// </summary>
        private string reply;
        /// <summary>
        /// Any int is accepted; values outside those listed on the property are stored unchanged,
        /// so callers must check them.
        /// </summary>
        private int type;
        private DateTime addTime;
        private string ip;

        private int isyd;
        private int sjid;

        public int OrderReviewID
        {
            get { return orderReviewID; }
            set { orderReviewID = value; }
        }

        public int OrderID
        {
            get { return orderID; }
            set { orderID = value; }
        }

        public string Body
        {
            get { return body; }
            set { body = value; }
        }

        public string Reply
        {
            get { return reply; }
            set { reply = value; }
        }
        /// <summary>
        /// 0商品，1文章，2产品
        /// </summary>
        public int Type
        {
            get { return type; }
            set { type = value; }
        }

        public DateTime AddTime
        {
            get { return addTime; }
            set { addTime = value; }
        }

        public string IP
        {
            get { return ip; }
            set { ip = value; }
        }

        public int Isyd
        {
            get { return isyd; }
            set { isyd = value; }
        }

        public int Sjid
        {
            get { return sjid; }
            set { sjid = value; }
        }

    }
}
