namespace model
{
    /// <summary>
    /// All fields start at defaults: strings null, NewWindow false, and Status, CategoryType,
    /// Number and Sort 0.
    /// </summary>
    public class ArticleCategoryDetails
    {
        int articleCategoryId;
        int status;
        string categoryName;
        int categoryType;
        string url;
        bool newWindow;
        string meta;
        string categoryAd;
        int number;
        int sort;

        public int ArticleCategoryID
        {
            get { return articleCategoryId; }
            set { articleCategoryId = value; }
        }

        public int Status
        {
            get { return status; }
            set { status = value; }
        }

        public string CategoryName
        {
            get { return categoryName; }
            set { categoryName = value; }
        }

        public int CategoryType
        {
            get { return categoryType; }
            set { categoryType = value; }
        }

        /// <summary>
        /// Url is stored as given; it is not checked or normalized here.
        /// </summary>
        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        public bool NewWindow
        {
            get { return newWindow; }
            set { newWindow = value; }
        }

        public string Meta
        {
            get { return meta; }
            set { meta = value; }
        }

        public string CategoryAD
        {
            get { return categoryAd; }
            set { categoryAd = value; }
        }

        public int Number
        {
            get { return number; }
            set { number = value; }
        }

        /// <summary>
        /// Sort takes any int, so equal values are possible; this class does not keep them unique.
        /// </summary>
        public int Sort
        {
            get { return sort; }
            set { sort = value; }
        }
    }
}
