/*
 * Holds licence details: a domain, an expiry value, a licensed flag, a product count, an SQL type
 * name and a user name. The properties are plain pass-throughs, several with names that differ
 * from their backing fields.
 */
using System;

namespace model
{
    public class LicxDetails
    {
        private string _domain;
        private string _date;
        private Boolean _licensed;
        private int _num;
        private string _sqlType;
        private string _userName;
        public LicxDetails()
        { }

        public string Domain
        {
            set { _domain = value; }
            get { return _domain; }
        }
        /// <summary>
        /// ExpireDate wraps _date and returns a string. Nothing here parses it or compares it with
        /// the current time.
        /// </summary>
        public string ExpireDate
        {
            set { _date = value; }
            get { return _date; }
        }

        public Boolean Licensed
        {
            set { _licensed = value; }
            get { return _licensed; }
        }

        /// <summary>
        /// ProductNum wraps _num and starts at 0.
        /// </summary>
        public int ProductNum
        {
            set { _num = value; }
            get { return _num; }
        }

        public string SQLType
        {
            set { _sqlType = value; }
            get { return _sqlType; }
        }

        public string UserName
        {
            set { _userName = value; }
            get { return _userName; }
        }
    }
}
