using System;

namespace model
{
    /// <summary>
    /// Holds the same columns as cate, with IsShow as a bool, plus display and text fields. Nothing
    /// is computed or checked.
    /// </summary>
    public class CategoryDetails
    {
        int categoryId;
        string picsAndCss;
        string logo;
        string productAd;
        string headAd;
        DateTime lastUpdate;
        string parentPath;
        string childIds;
        int depth;
        int child;
        int sort;
        string name;
        bool isActive;
        bool isDeleted;
        bool isShow;
        string customField;
        int parentId;
        bool canAdd;
        int productNum;
        int productPageSize;
        bool inBar;
        bool inNav;
        string color;
        string bold;
        string title;
        string keywords;
        string description;
        string jgchoose;
        string bj;
        int rx;
        int isml;
        string stgg;
        int isdy;

        public int CategoryID
        {
            get { return categoryId; }
            set { categoryId = value; }
        }

        public string PicsAndCSS
        {
            get { return picsAndCss; }
            set { picsAndCss = value; }
        }

        public string Logo
        {
            get { return logo; }
            set { logo = value; }
        }

        public string ProductAd
        {
            get { return productAd; }
            set { productAd = value; }
        }

        public string HeadAd
        {
            get { return headAd; }
            set { headAd = value; }
        }

        public DateTime LastUpdate
        {
            get { return lastUpdate; }
            set { lastUpdate = value; }
        }

        /// <summary>
        /// ParentPath and ChildIDs are strings stored as given; no format is parsed or enforced,
        /// and Depth and Child are not updated when they change.
        /// </summary>
        public string ParentPath
        {
            get { return parentPath; }
            set { parentPath = value; }
        }

        public string ChildIDs
        {
            get { return childIds; }
            set { childIds = value; }
        }

        public int Depth
        {
            get { return depth; }
            set { depth = value; }
        }

        public int Child
        {
            get { return child; }
            set { child = value; }
        }

        public int Sort
        {
            get { return sort; }
            set { sort = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }

        /// <summary>
        /// IsDeleted and IsActive are independent, so a record can be both deleted and active.
        /// </summary>
        public bool IsDeleted
        {
            get { return isDeleted; }
            set { isDeleted = value; }
        }

        /// <summary>
        /// A bool here but an int in cate, so converting from cate must decide how values other
        /// than 0 and 1 map.
        /// </summary>
        public bool IsShow
        {
            get { return isShow; }
            set { isShow = value; }
        }

        public string CustomField
        {
            get { return customField; }
            set { customField = value; }
        }

        public int ParentID
        {
            get { return parentId; }
            set { parentId = value; }
        }

        public bool CanAdd
        {
            get { return canAdd; }
            set { canAdd = value; }
        }

        public int ProductNum
        {
            get { return productNum; }
            set { productNum = value; }
        }

        /// <summary>
        /// ProductPageSize has no lower bound; it stays 0 if never assigned.
        /// </summary>
        public int ProductPageSize
        {
            get { return productPageSize; }
            set { productPageSize = value; }
        }

        public bool InBar
        {
            get { return inBar; }
            set { inBar = value; }
        }

        public bool InNav
        {
            get { return inNav; }
            set { inNav = value; }
        }

        /// <summary>
        /// Color, Title, Keywords and Description are stored as given, untrimmed and unescaped, and
        /// stay null until assigned.
        /// </summary>
        public string Color
        {
            get { return color; }
            set { color = value; }
        }

        /// <summary>
        /// Bold is a string, not a bool, so any text is accepted.
        /// </summary>
        public string Bold
        {
            get { return bold; }
            set { bold = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public string Keywords
        {
            get { return keywords; }
            set { keywords = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string Jgchoose
        {
            get { return jgchoose; }
            set { jgchoose = value; }
        }

        public int Rx
        {
            get { return rx; }
            set { rx = value; }
        }

        public string Bj
        {
            get { return bj; }
            set { bj = value; }
        }

        public int Isml
        {
            get { return isml; }
            set { isml = value; }
        }

        public string Stgg
        {
            get { return stgg; }
            set { stgg = value; }
        }

        public int Isdy
        {
            get { return isdy; }
            set { isdy = value; }
        }
    }
}
