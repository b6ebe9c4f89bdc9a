/*
 * Holds one item row tied to an order product through OrderProductID, with a quantity, field item
 * id and name, price and time, all stored and returned unchanged.
 */
using System;

namespace model
{
    public class OrderProductItemDetails
    {
        private int orderProductItemID;
        private int orderProductID;
        private int quantity;
        private int fieldItemID;
        private string fieldItemName;
        /// <summary>
        /// A single price that is never multiplied by Quantity here. With ItemPrice 5 and Quantity
        /// 3, the object still reports 5, so any line total is computed by the caller.
        /// </summary>
        private decimal itemPrice;
        private DateTime addTime;

        public int OrderProductItemID
        {
            get { return orderProductItemID; }
            set { orderProductItemID = value; }
        }

        public int OrderProductID
        {
            get { return orderProductID; }
            set { orderProductID = value; }
        }

        public int Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        public int FieldItemID
        {
            get { return fieldItemID; }
            set { fieldItemID = value; }
        }

        public string FieldItemName
        {
            get { return fieldItemName; }
            set { fieldItemName = value; }
        }

        public decimal ItemPrice
        {
            get { return itemPrice; }
            set { itemPrice = value; }
        }

        public DateTime AddTime
        {
            get { return addTime; }
            set { addTime = value; }
        }

    }
}
