/*
 * Describes one currency: an ID, a name, a code, a display sign, an exchange rate and a default
 * flag. Each field sits behind a plain get/set property.
 */
namespace model
{
    public class CurrencyDetails
    {
        private int _currencyid;

        private string _name = null;

        private string _code = null;

        private string _sign = null;

        /// <summary>
        /// Decimal, so a rate such as 6.5 is held exactly. It starts at 0, and nothing here
        /// prevents a zero or negative rate.
        /// </summary>
        private decimal _rate;

        private bool _isdefault;

        public int CurrencyID
        {
            set { _currencyid = value; }
            get { return _currencyid; }
        }

        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }


        public string Code
        {
            set { _code = value; }
            get { return _code; }
        }

        public string Sign
        {
            set { _sign = value; }
            get { return _sign; }
        }

        public decimal Rate
        {
            set { _rate = value; }
            get { return _rate; }
        }

        public bool IsDefault
        {
            set { _isdefault = value; }
            get { return _isdefault; }
        }
    }
}
