/*
 * Describes one news category node, carrying both its own settings and its position data:
 * ParentID, ParentPath, ChildIDs, Depth, RootID and Child sit side by side as plain fields. Each
 * property reads and writes its field directly, so none of these values is derived from another
 * inside the class. Keeping them in step after a category is moved or deleted is left to the code
 * that fills and saves the object.
 */
namespace model
{
    public class NewsCategoryDetails
    {
        private int categoryID;
        private string readme;
        private bool isActive;
        private bool isSy;
        /// <summary>
        /// A stored count, not computed from any article list, so it reads 0 on a new object until
        /// set.
        /// </summary>
        private int articleNum;
        private string categoryName;
        private int parentID;
        private string parentPath;
        /// <summary>
        /// Held as one string rather than a collection, so adding or removing a child means
        /// rewriting the whole text; the class does not parse it.
        /// </summary>
        private string childIDs;
        private int depth;
        private int rootID;
        private int sort;
        private int child;
        private string leftad;
        private string rightad;

        public int CategoryID
        {
            get { return categoryID; }
            set { categoryID = value; }
        }
        public string Readme
        {
            get { return readme; }
            set { readme = value; }
        }
        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }
        public bool IsSy
        {
            get { return isSy; }
            set { isSy = value; }
        }
        public int ArticleNum
        {
            get { return articleNum; }
            set { articleNum = value; }
        }
        public string CategoryName
        {
            get { return categoryName; }
            set { categoryName = value; }
        }
        public int ParentID
        {
            get { return parentID; }
            set { parentID = value; }
        }
        public string ParentPath
        {
            get { return parentPath; }
            set { parentPath = value; }
        }
        public string ChildIDs
        {
            get { return childIDs; }
            set { childIDs = value; }
        }
        public int Depth
        {
            get { return depth; }
            set { depth = value; }
        }
        public int RootID
        {
            get { return rootID; }
            set { rootID = value; }
        }
        public int Sort
        {
            get { return sort; }
            set { sort = value; }
        }
        public int Child
        {
            get { return child; }
            set { child = value; }
        }
        public string Leftad
        {
            get { return leftad; }
            set { leftad = value; }
        }
        public string Rightad
        {
            get { return rightad; }
            set { rightad = value; }
        }
    }
}
