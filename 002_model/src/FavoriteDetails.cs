/*
 * Holds one favorite entry linking a member ID to a product ID, together with the time it was
 * added and an int Ispl value, each through a plain property.
 */
using System;

namespace model
{
    public class FavoriteDetails
    {
        private int _favoriteid;

        private int _memberid;

        private int _productid;

        /// <summary>
        /// Until AddTime is set, it reads default(DateTime), which is DateTime.MinValue.
        /// </summary>
        private DateTime _addtime;

        private int _ispl;

        public FavoriteDetails()
        { }

        public int FavoriteID
        {
            set { _favoriteid = value; }
            get { return _favoriteid; }
        }


        public int MemberID
        {
            set { _memberid = value; }
            get { return _memberid; }
        }

        public int ProductID
        {
            set { _productid = value; }
            get { return _productid; }
        }


        public DateTime AddTime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }

        public int Ispl
        {
            set { _ispl = value; }
            get { return _ispl; }
        }
    }
}
