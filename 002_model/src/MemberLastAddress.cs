/*
 * Groups two parallel sets of contact strings, one for a buyer and one for a receiver, each with
 * address, email, name, phone and postal code. Every property stores and returns its value
 * unchanged, and nothing copies buyer values into receiver values or the reverse.
 */
namespace model
{
    /// <summary>
    /// Unlike the other models here, it has no id field, so the object itself does not say which
    /// member or order it belongs to.
    /// </summary>
    public class MemberLastAddress
    {
        private string buyerAddress;
        private string buyerEmail;
        private string buyerName;
        private string buyerPhone;
        private string buyerPostalcode;
        /// <summary>
        /// The receiver and buyer field names and string types match those on OrderDetails, so
        /// copying between the two is a field-for-field assignment.
        /// </summary>
        private string receiverAddress;
        private string receiverEmail;
        private string receiverName;
        private string receiverPhone;
        private string receiverPostalcode;
        public string BuyerAddress
        {
            get { return buyerAddress; }
            set { buyerAddress = value; }
        }

        public string BuyerEmail
        {
            get { return buyerEmail; }
            set { buyerEmail = value; }
        }

        public string BuyerName
        {
            get { return buyerName; }
            set { buyerName = value; }
        }

        public string BuyerPhone
        {
            get { return buyerPhone; }
            set { buyerPhone = value; }
        }

        public string BuyerPostalcode
        {
            get { return buyerPostalcode; }
            set { buyerPostalcode = value; }
        }

        public string ReceiverAddress
        {
            get { return receiverAddress; }
            set { receiverAddress = value; }
        }

        public string ReceiverEmail
        {
            get { return receiverEmail; }
            set { receiverEmail = value; }
        }

        public string ReceiverName
        {
            get { return receiverName; }
            set { receiverName = value; }
        }

        public string ReceiverPhone
        {
            get { return receiverPhone; }
            set { receiverPhone = value; }
        }

        public string ReceiverPostalcode
        {
            get { return receiverPostalcode; }
            set { receiverPostalcode = value; }
        }
    }
}
