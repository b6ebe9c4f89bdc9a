/*
 * A mutable record of fourteen category values: eight integers, four strings and two booleans,
 * each exposed through a plain get/set property. No member derives one value from another.
 * ParentID, ParentPath, ChildIDs, Depth and RootID are stored independently, so whoever fills an
 * instance must keep them consistent.
 */
namespace model
{
    public class sjcatedetails
    {
        private int _categoryid;
        private string _readme;
        private bool _isactive;
        private bool _issy;
        private int _articlenum;
        private string _categoryname;
        private int _parentid;
        private string _parentpath;
        private string _childids;
        private int _depth;
        private int _rootid;
        private int _sort;
        private int _child;
        private int _sjid;

        /// <summary>
        /// Defaults after construction are false for both flags, zero for every integer and null
        /// for every string.
        /// </summary>
        public sjcatedetails() { }

        public int CategoryID { get { return _categoryid; } set { _categoryid = value; } }
        public string Readme { get { return _readme; } set { _readme = value; } }
        public bool IsActive { get { return _isactive; } set { _isactive = value; } }
        public bool IsSy { get { return _issy; } set { _issy = value; } }
        public int ArticleNum { get { return _articlenum; } set { _articlenum = value; } }
        public string CategoryName { get { return _categoryname; } set { _categoryname = value; } }
        public int ParentID { get { return _parentid; } set { _parentid = value; } }
        /// <summary>
        /// ParentPath and ChildIDs are stored as raw strings; the class never parses or validates
        /// their contents.
        /// </summary>
        public string ParentPath { get { return _parentpath; } set { _parentpath = value; } }
        public string ChildIDs { get { return _childids; } set { _childids = value; } }
        public int Depth { get { return _depth; } set { _depth = value; } }
        public int RootID { get { return _rootid; } set { _rootid = value; } }
        public int Sort { get { return _sort; } set { _sort = value; } }
        public int Child { get { return _child; } set { _child = value; } }
        public int Sjid { get { return _sjid; } set { _sjid = value; } }
    }
}
