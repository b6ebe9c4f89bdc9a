/*
 * Holds one link record as a mutable bag of values. Each public property reads and writes its own
 * private field directly, with no validation, conversion or change notification, so whatever a
 * caller assigns comes back unchanged.
 */
using System;

namespace model
{
    public class LinkDetails
    {
        private int linkID;
        private string name;
        private string url;
        private string remark;
        private string logo;
        /// <summary>
        /// A new instance reads DateTime.MinValue here until a caller assigns a time; nothing fills
        /// it automatically.
        /// </summary>
        private DateTime addTime;
        private int sort;
        private bool home;
        private bool passed;

        public int LinkID
        {
            get { return linkID; }
            set { linkID = value; }
        }


        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        public string Logo
        {
            get { return logo; }
            set { logo = value; }
        }

        public DateTime AddTime
        {
            get { return addTime; }
            set { addTime = value; }
        }

        public int Sort
        {
            get { return sort; }
            set { sort = value; }
        }

        public bool Home
        {
            get { return home; }
            set { home = value; }
        }

        public bool Passed
        {
            get { return passed; }
            set { passed = value; }
        }

        /// <summary>
        /// Declared apart from the other fields but behaves the same way: until set, it reads 0
        /// like the other int fields in this class.
        /// </summary>
        private int sjid;
        public int Sjid
        {
            get { return sjid; }
            set { sjid = value; }
        }

    }
}
