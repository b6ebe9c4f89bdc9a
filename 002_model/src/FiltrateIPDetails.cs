/*
 * Holds one filtered IP entry. FiltrateID wraps _fid, and IP wraps _fip, which holds the address
 * as an unparsed string.
 */
namespace model
{
    public class FiltrateIPDetails
    {
        public FiltrateIPDetails()
        { }

        private int _fid;
        private string _fip;

        public int FiltrateID
        {
            set { _fid = value; }
            get { return _fid; }
        }

        public string IP
        {
            set { _fip = value; }
            get { return _fip; }
        }
    }

}
