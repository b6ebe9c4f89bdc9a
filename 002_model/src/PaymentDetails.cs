/*
 * Holds one payment method's settings: name, interface id, UserID and PrivateKey, supported coins,
 * description, sort order and status. Each property stores and returns its value with no checks,
 * so Sort and Status accept any int, and ordering by Sort is left to whoever lists the methods.
 */
namespace model
{
    public class PaymentDetails
    {
        private int paymentID;
        private string name;
        /// <summary>
        /// An int compared nowhere in this class; what each value selects is decided by the code
        /// that reads it.
        /// </summary>
        private int interfaceID;
        private string userID;
        /// <summary>
        /// Returned exactly as assigned, with no transformation inside the class.
        /// </summary>
        private string privateKey;
        /// <summary>
        /// One string, not a list; the class does not split or validate its contents.
        /// </summary>
        private string supportCoins;
        private string description;
        private int sort;
        private int status;

        /// <summary>
        /// 支付方式ID
        /// </summary>
        public int PaymentID
        {
            get { return paymentID; }
            set { paymentID = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 支付平台
        /// </summary>
        public int InterfaceID
        {
            get { return interfaceID; }
            set { interfaceID = value; }
        }

        /// <summary>
        /// 商户ID
        /// </summary>
        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        /// <summary>
        /// 签名密钥
        /// </summary>
        public string PrivateKey
        {
            get { return privateKey; }
            set { privateKey = value; }
        }

        /// <summary>
        /// 支持币种
        /// </summary>
        public string SupportCoins
        {
            get { return supportCoins; }
            set { supportCoins = value; }
        }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// 排序
        /// </summary>
        public int Sort
        {
            get { return sort; }
            set { sort = value; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public int Status
        {
            get { return status; }
            set { status = value; }
        }


    }
}
