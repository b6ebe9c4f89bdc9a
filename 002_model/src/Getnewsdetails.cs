/*
 * Holds one record of settings as plain get/set properties. Apart from Id and Newsid, which are
 * int and start at 0, every field is a string that starts as null. No property parses, checks or
 * links its value to another field, so values such as Url or Code are returned exactly as stored.
 */
namespace model
{
    public class Getnewsdetails
    {
        public Getnewsdetails()
        { }
        private int _id;
        private string _url;
        private string _stardiv;
        private string _enddiv;
        private int _newsid;
        /// <summary>
        /// Addtime is kept as a string, not a DateTime, so any date parsing or formatting is left
        /// to the reader of the record.
        /// </summary>
        private string _addtime;
        private string _newsdiv;
        private string _newediv;
        private string _newurl;
        private string _titlesdiv;
        private string _titleediv;
        private string _cjname;
        /// <summary>
        /// Code, Fyurl and Ys are plain strings. Setting one never affects the others.
        /// </summary>
        private string _code;
        private string _fyurl;
        private string _ys;

        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }

        public string Url
        {
            set { _url = value; }
            get { return _url; }
        }

        public string Stardiv
        {
            set { _stardiv = value; }
            get { return _stardiv; }
        }

        public string Enddiv
        {
            set { _enddiv = value; }
            get { return _enddiv; }
        }

        public int Newsid
        {
            set { _newsid = value; }
            get { return _newsid; }
        }

        public string Addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }

        public string Newsdiv
        {
            set { _newsdiv = value; }
            get { return _newsdiv; }
        }

        public string Newediv
        {
            set { _newediv = value; }
            get { return _newediv; }
        }

        public string Newurl
        {
            set { _newurl = value; }
            get { return _newurl; }
        }

        public string Titlesdiv
        {
            set { _titlesdiv = value; }
            get { return _titlesdiv; }
        }

        public string Titleediv
        {
            set { _titleediv = value; }
            get { return _titleediv; }
        }

        public string Cjname
        {
            set { _cjname = value; }
            get { return _cjname; }
        }

        public string Code
        {
            set { _code = value; }
            get { return _code; }
        }

        public string Fyurl
        {
            set { _fyurl = value; }
            get { return _fyurl; }
        }

        public string Ys
        {
            set { _ys = value; }
            get { return _ys; }
        }
    }
}
