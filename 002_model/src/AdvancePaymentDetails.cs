using System;

namespace model
{
    /// <summary>
    /// Nothing is derived or checked; an unset record has AdvancePayment 0, AddTime
    /// DateTime.MinValue and null strings.
    /// </summary>
    public class AdvancePaymentDetails
    {
        int advancePaymentId;
        int memberId;
        decimal advancePayment;
        string remark;
        string workPeople;
        DateTime addTime;
        string paystyle;
        string payorderno;
        int type;
        int issucess;

        public int AdvancePaymentID
        {
            get { return advancePaymentId; }
            set { advancePaymentId = value; }
        }

        public int MemberID
        {
            get { return memberId; }
            set { memberId = value; }
        }

        /// <summary>
        /// Decimal keeps the amount exactly as assigned, and any sign is accepted.
        /// </summary>
        public decimal AdvancePayment
        {
            get { return advancePayment; }
            set { advancePayment = value; }
        }

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        public string WorkPeople
        {
            get { return workPeople; }
            set { workPeople = value; }
        }

        public DateTime AddTime
        {
            get { return addTime; }
            set { addTime = value; }
        }

        public string Paystyle
        {
            get { return paystyle; }
            set { paystyle = value; }
        }

        public string Payorderno
        {
            get { return payorderno; }
            set { payorderno = value; }
        }

        public int Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// An int rather than a bool, so any value passes, not only 0 and 1.
        /// </summary>
        public int Issucess
        {
            get { return issucess; }
            set { issucess = value; }
        }
    }
}
