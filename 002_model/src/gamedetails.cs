/*
 * Holds one game record as plain get/set properties over ints and strings. ID, Click, Gamecode, Tj
 * and Gid are ints that start at 0. Every other field is a string that starts as null and is
 * stored without checks.
 */
namespace model
{
    public class gamedetails
    {
        public gamedetails()
        { }
        private int _id;
        private string _gamename;
        private string _gameurl;
        private string _about;
        /// <summary>
        /// Click is an int field that only stores what it is given. Nothing here increments it.
        /// </summary>
        private int _click;
        /// <summary>
        /// Addtime is held as a string rather than a DateTime, so no date validation happens here.
        /// </summary>
        private string _addtime;
        private int _gamecode;
        private string _gamekey;
        private int _tj;
        private int _gid;
        /// <summary>
        /// Width and Height are strings, not numbers, so a value with or without a unit suffix is
        /// stored as given.
        /// </summary>
        private string _width;
        private string _height;
        private string _xxpic;

        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }

        public string Gamename
        {
            set { _gamename = value; }
            get { return _gamename; }
        }
        public string Gameurl
        {
            set { _gameurl = value; }
            get { return _gameurl; }
        }
        public string About
        {
            set { _about = value; }
            get { return _about; }
        }
        public int Click
        {
            set { _click = value; }
            get { return _click; }
        }
        public string Addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        public int Gamecode
        {
            set { _gamecode = value; }
            get { return _gamecode; }
        }
        public string Gamekey
        {
            set { _gamekey = value; }
            get { return _gamekey; }
        }
        public int Tj
        {
            set { _tj = value; }
            get { return _tj; }
        }
        public int Gid
        {
            set { _gid = value; }
            get { return _gid; }
        }
        public string Width
        {
            set { _width = value; }
            get { return _width; }
        }
        public string Height
        {
            set { _height = value; }
            get { return _height; }
        }
        public string Xxpic
        {
            set { _xxpic = value; }
            get { return _xxpic; }
        }
    }
}
