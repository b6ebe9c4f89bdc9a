/*
 * Holds one selectable value of a custom product field. The record links to a field by FieldID and
 * to a product by two separate identifiers, and it carries a price and a selection flag, all
 * through plain properties.
 */
namespace model
{
    public class CustomFieldItemDetails
    {

        private int _customfielditemid;


        /// <summary>
        /// ShopProductID is an int and ProductID is a string. They are separate fields, and setting
        /// one leaves the other unchanged.
        /// </summary>
        private int _shopproductid;

        private string _productid;

        /// <summary>
        /// The explicit 0 is the same value an int field gets by default.
        /// </summary>
        private int _fieldid = 0;

        private string _itemname = null;

        /// <summary>
        /// Price is decimal and starts at 0m. Negative values are not rejected.
        /// </summary>
        private decimal _price;

        private bool _selected;


        /// <summary>
        /// 字段值ID
        /// </summary>
        public int CustomFieldItemID
        {
            set { _customfielditemid = value; }
            get { return _customfielditemid; }
        }

        public int ShopProductID
        {
            set { _shopproductid = value; }
            get { return _shopproductid; }
        }

        /// <summary>
        /// 所属产品
        /// </summary>
        public string ProductID
        {
            set { _productid = value; }
            get { return _productid; }
        }

        /// <summary>
        /// 所属字段ID
        /// </summary>
        public int FieldID
        {
            set { _fieldid = value; }
            get { return _fieldid; }
        }

        /// <summary>
        /// 值
        /// </summary>
        public string ItemName
        {
            set { _itemname = value; }
            get { return _itemname; }
        }

        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price
        {
            set { _price = value; }
            get { return _price; }
        }

        /// <summary>
        /// 选择
        /// </summary>
        public bool Selected
        {
            set { _selected = value; }
            get { return _selected; }
        }

    }
}
