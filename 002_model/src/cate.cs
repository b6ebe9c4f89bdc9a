using System;

namespace model
{
    /// <summary>
    /// Same columns as the first part of CategoryDetails, except IsShow, which is an int here and a
    /// bool there, so copying between the two needs a conversion.
    /// </summary>
    public class cate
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
        int isShow;
        string customField;
        int parentId;
        bool canAdd;
        int productNum;
        int productPageSize;
        bool inBar;
        bool inNav;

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
        /// ParentPath, ChildIDs, Depth and Child are set independently; nothing here keeps them
        /// consistent with each other or with ParentID.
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
        /// IsActive and IsDeleted are separate flags, so both can be true at once.
        /// </summary>
        public bool IsDeleted
        {
            get { return isDeleted; }
            set { isDeleted = value; }
        }

        public int IsShow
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
        /// No lower bound is enforced; if never assigned it stays 0.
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
    }
}
