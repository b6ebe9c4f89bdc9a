namespace model
{
    /// <summary>
    /// No setter validates anything; an unset Power stays null and the int fields stay 0.
    /// </summary>
    public class AdminDetails
    {
        int adminId;
        int flag;
        string power;
        int memberId;

        public int AdminID
        {
            get { return adminId; }
            set { adminId = value; }
        }

        public int Flag
        {
            get { return flag; }
            set { flag = value; }
        }

        public string Power
        {
            get { return power; }
            set { power = value; }
        }

        public int MemberID
        {
            get { return memberId; }
            set { memberId = value; }
        }
    }
}
