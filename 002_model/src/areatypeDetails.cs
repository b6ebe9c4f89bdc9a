namespace model
{
    /// <summary>
    /// Plain holder with no checks; Areaname and Pic stay null and the ints stay 0 until assigned.
    /// </summary>
    public class areatypeDetails
    {
        int id;
        string areaname;
        int lx;
        int sjid;
        string pic;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Areaname
        {
            get { return areaname; }
            set { areaname = value; }
        }

        public int Lx
        {
            get { return lx; }
            set { lx = value; }
        }

        public int Sjid
        {
            get { return sjid; }
            set { sjid = value; }
        }

        public string Pic
        {
            get { return pic; }
            set { pic = value; }
        }
    }
}
