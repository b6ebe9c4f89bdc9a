/*
 * Holds one member group's id, name and discount as directly readable and writable fields.
 * Discount is kept as text, so callers must parse it before using it in any calculation.
 */
namespace model
{
    public class MemberGroupDetails
    {
        private int memberGroupID;
        private string groupName;
        private string discount;
        public int MemberGroupID
        {
            get { return memberGroupID; }
            set { memberGroupID = value; }
        }

        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }

        public string Discount
        {
            get { return discount; }
            set { discount = value; }
        }

    }
}
