/*
 * Holds one record of two upload strings, an Id, a Mid string, an add time and two integer fields;
 * every property passes values straight to and from its private field.
 */
using System;

namespace model
{
    public class Compicdetails
    {
        int id;
        /// <summary>
        /// String fields stay null until assigned, so getters can return null.
        /// </summary>
        string wyuploadb;
        string wyuploads;
        string mid;
        /// <summary>
        /// Until set, addtime holds DateTime.MinValue, since DateTime is a value type.
        /// </summary>
        DateTime addtime;
        int sjid;
        int isvoid;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Wyuploadb
        {
            get { return wyuploadb; }
            set { wyuploadb = value; }
        }

        public string Wyuploads
        {
            get { return wyuploads; }
            set { wyuploads = value; }
        }

        public string Mid
        {
            get { return mid; }
            set { mid = value; }
        }

        public DateTime Addtime
        {
            get { return addtime; }
            set { addtime = value; }
        }

        public int Sjid
        {
            get { return sjid; }
            set { sjid = value; }
        }

        /// <summary>
        /// Isvoid is a plain int; any value is accepted.
        /// </summary>
        public int Isvoid
        {
            get { return isvoid; }
            set { isvoid = value; }
        }
    }
}
