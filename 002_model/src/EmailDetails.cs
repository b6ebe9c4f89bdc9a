/*
 * Holds an email record as an int ID and a text body, exposed as EmailID and Centent.
 */
namespace model
{
    public class EmailDetails
    {
        public EmailDetails()
        { }

        private int _EID;
        private string _centent;

        public int EmailID
        {
            set { _EID = value; }
            get { return _EID; }
        }

        public string Centent
        {
            set { _centent = value; }
            get { return _centent; }
        }
    }

}
