/*
 * Holds one record's values as a mutable object whose every property reads or writes a single
 * private field. These include company and contact details, account fields, picture strings,
 * counters, and many short-named integers and strings. No property computes, converts or checks
 * anything, so the field types and initial values are the only rules the class itself enforces.
 * Besides plain values, it carries a DataTable of custom field values by reference. Some values
 * that look like dates or numbers, such as Addtime, Latitude and Longtitude, are kept as strings,
 * so parsing them is up to the code that reads them.
 */
using System.Data;

namespace model
{
	public class supplyDetailes
	{
        private int id;
        private string user;
        private string password;
        private string companyName;
        private string companyType;
        private string companyShort;
        private string companyAddress;
        /// <summary>
        /// Postalcode is an int, so it holds digits only and drops leading zeros: 01234 is stored
        /// and read back as 1234. Callers that need the original text must keep it elsewhere.
        /// </summary>
        private int postalCode;
        private string tel;
        private string fax;
        private string linkman;
        private string email;
        private string bank;
        private string bankAccounts;
        private string username;
        private string addTime;
        private int sheng;
        private int shi;
        /// <summary>
        /// djq is the only decimal field, and its explicit "= 0" equals the default of 0m.
        /// </summary>
        private decimal djq = 0;
        private string sl;
        private string sj;
        private string nr;
        private string morePic;
        private string xxPic;
        /// <summary>
        /// The explicit "= 0" here and on sellNum, isClose, hits, kw, hj, fw, reviewNum, isCommend,
        /// stj, isPp, isTop, score, rHits and czShu equals the language default. Fields without an
        /// initializer, such as isDiscount or templete, also start at 0.
        /// </summary>
        private int isVoid = 0;
        private int isDiscount;
        private string disNum;
        private DataTable customFieldValues;
        private string disWord;
        private string advert;
        private string pj;
        private string zRelatedImgs;
        private string moreUploadB;
        private string moreUploadS;
        private int sellNum = 0;
        /// <summary>
        /// latitude and longtitude are strings, so no numeric range is enforced and any text is
        /// stored as given.
        /// </summary>
        private string latitude;
        private string longtitude;
        private int wei;
        private int zheng;
        private int isClose = 0;
        private int hits = 0;
        private string vertiW;
        private string vertiY;
        private int kw = 0;
        private int hj = 0;
        private int fw = 0;
        private int sd;
        private int reviewNum = 0;
        private string xfe;
        private int isCommend = 0;
        private int stj = 0;
        private string endSj;
        private int isPp = 0;
        private string ip;
        private int isTg;
        private int syLx;
        private string syGz;
        private int isTop = 0;
        private int score = 0;
        private int rHits = 0;
        private int templete;
        private int czShu = 0;
        private string bigPic;
        private string zwList;
        private string zwLb;

        public int Id
		{
			get { return this.id; }
			set { this.id = value; }
		}

		public string User
		{
			get { return this.user; }
			set { this.user = value; }
		}

		public string Password
		{
			get { return this.password; }
			set { this.password = value; }
		}

		public string CompanyName
		{
			get { return this.companyName; }
			set { this.companyName = value; }
		}

		/// <summary>
		/// Several property names differ in case from their fields, for example Companytype and
		/// companyType, Companyshort, Companyaddress, Postalcode and Addtime. Case-sensitive name
		/// matching must use the property spelling.
		/// </summary>
		public string Companytype
		{
			get { return this.companyType; }
			set { this.companyType = value; }
		}

		public string Companyshort
		{
			get { return this.companyShort; }
			set { this.companyShort = value; }
		}
		public string Companyaddress
		{
			get { return this.companyAddress; }
			set { this.companyAddress = value; }
		}

		public int Postalcode
		{
			get { return this.postalCode; }
			set { this.postalCode = value; }
		}

		public string Tel
		{
			get { return this.tel; }
			set { this.tel = value; }
		}

		public string Fax
		{
			get { return this.fax; }
			set { this.fax = value; }
		}

		public string Linkman
		{
			get { return this.linkman; }
			set { this.linkman = value; }
		}

		public string Email
		{
			get { return this.email; }
			set { this.email = value; }
		}

		public string Bank
		{
			get { return this.bank; }
			set { this.bank = value; }
		}

		/// <summary>
		/// The property is spelled Bandaccounts while its field is bankAccounts, so name-based
		/// binding must use Bandaccounts.
		/// </summary>
		public string Bandaccounts
		{
			get { return this.bankAccounts; }
			set { this.bankAccounts = value; }
		}

		/// <summary>
		/// Username and User are separate properties over separate fields, username and user.
		/// Assigning one leaves the other unchanged.
		/// </summary>
		public string Username
		{
			get { return this.username; }
			set { this.username = value; }
		}

		/// <summary>
		/// Addtime is a string, not a DateTime, so nothing is parsed on set. Text that is not a
		/// valid date is stored unchanged, and any conversion falls to the code that reads it.
		/// </summary>
		public string Addtime
		{
			get { return this.addTime; }
			set { this.addTime = value; }
		}

        public int Sheng
		{
			get { return this.sheng; }
			set { this.sheng = value; }
		}

		public int Shi
		{
			get { return this.shi; }
			set { this.shi = value; }
		}

		public decimal Djq
		{
			get { return this.djq; }
			set { this.djq = value; }
		}

		public string Sl
		{
			get { return this.sl; }
			set { this.sl = value; }
		}

		public string Sj
		{
			get { return this.sj; }
			set { this.sj = value; }
		}

		public string Nr
		{
			get { return this.nr; }
			set { this.nr = value; }
		}

		public string Morepic
		{
			get { return this.morePic; }
			set { this.morePic = value; }
		}

		public string Xxpic
		{
			get { return this.xxPic; }
			set { this.xxPic = value; }
		}

		public int Isvoid
		{
			get { return this.isVoid; }
			set { this.isVoid = value; }
		}

		public int Isdiscount
		{
			get { return this.isDiscount; }
			set { this.isDiscount = value; }
		}

		public string Disnum
		{
			get { return this.disNum; }
			set { this.disNum = value; }
		}

		/// <summary>
		/// CustomFieldValues stores and returns the same DataTable instance the caller passed, so
		/// rows added or changed through one reference are visible through the other. It is null
		/// until assigned.
		/// </summary>
		public DataTable CustomFieldValues
		{
			get { return this.customFieldValues; }
			set { this.customFieldValues = value; }
		}

		public string Disword
		{
			get { return this.disWord; }
			set { this.disWord = value; }
		}

		public string Advert
		{
			get { return this.advert; }
			set { this.advert = value; }
		}

		public string Pj
		{
			get { return this.pj; }
			set { this.pj = value; }
		}

		public string ZrelatedImgs
		{
			get { return this.zRelatedImgs; }
			set { this.zRelatedImgs = value; }
		}

		public string MoreUploadb
		{
			get { return this.moreUploadB; }
			set { this.moreUploadB = value; }
		}

		public string MoreUploads
		{
			get { return this.moreUploadS; }
			set { this.moreUploadS = value; }
		}

        public int Sellnum
		{
			get { return this.sellNum; }
			set { this.sellNum = value; }
		}

		public string Latitude
		{
			get { return this.latitude; }
			set { this.latitude = value; }
		}

		public string Longtitude
		{
			get { return this.longtitude; }
			set { this.longtitude = value; }
		}

		public int Wei
		{
			get { return this.wei; }
			set { this.wei = value; }
		}

		public int Zheng
		{
			get { return this.zheng; }
			set { this.zheng = value; }
		}

		public int Isclose
		{
			get { return this.isClose; }
			set { this.isClose = value; }
		}

		public int Hits
		{
			get { return this.hits; }
			set { this.hits = value; }
		}

		public string Vertiw
		{
			get { return this.vertiW; }
			set { this.vertiW = value; }
		}

		public string Vertiy
		{
			get { return this.vertiY; }
			set { this.vertiY = value; }
		}

		public int Kw
		{
			get { return this.kw; }
			set { this.kw = value; }
		}

		public int Hj
		{
			get { return this.hj; }
			set { this.hj = value; }
		}

		public int Fw
		{
			get { return this.fw; }
			set { this.fw = value; }
		}

		public int Sd
		{
			get { return this.sd; }
			set { this.sd = value; }
		}

		public int Reviewnum
		{
			get { return this.reviewNum; }
			set { this.reviewNum = value; }
		}

		public string Xfe
		{
			get { return this.xfe; }
			set { this.xfe = value; }
		}

		/// <summary>
		/// IsCommend, like Isvoid, Isclose, Ispp, Istg and Istop, is an int, so any integer is
		/// stored. Nothing here limits these values to 0 and 1.
		/// </summary>
		public int IsCommend
		{
			get { return this.isCommend; }
			set { this.isCommend = value; }
		}

		public int Stj
		{
			get { return this.stj; }
			set { this.stj = value; }
		}

		public string Endsj
		{
			get { return this.endSj; }
			set { this.endSj = value; }
		}

		public int Ispp
		{
			get { return this.isPp; }
			set { this.isPp = value; }
		}

		public string Ip
		{
			get { return this.ip; }
			set { this.ip = value; }
		}

		public int Istg
		{
			get { return this.isTg; }
			set { this.isTg = value; }
		}

		public int Sylx
		{
			get { return this.syLx; }
			set { this.syLx = value; }
		}

		public string Sygz
		{
			get { return this.syGz; }
			set { this.syGz = value; }
		}

		public int Istop
		{
			get { return this.isTop; }
			set { this.isTop = value; }
		}

		public int Score
		{
			get { return this.score; }
			set { this.score = value; }
		}

		public int Rhits
		{
			get { return this.rHits; }
			set { this.rHits = value; }
		}

		/// <summary>
		/// Templete is an int with no initializer, so an object that never had it set reports 0.
		/// </summary>
		public int Templete
		{
			get { return this.templete; }
			set { this.templete = value; }
		}

		public int Czshu
		{
			get { return this.czShu; }
			set { this.czShu = value; }
		}

		/// <summary>
		/// Bigpic, Zwlist and Zwlb, like every string property in this class, return null until
		/// assigned. Each has its own field, so setting one does not affect the others.
		/// </summary>
		public string Bigpic
		{
			get { return this.bigPic; }
			set { this.bigPic = value; }
		}

		public string Zwlist
		{
			get { return this.zwList; }
			set { this.zwList = value; }
		}

		public string Zwlb
		{
			get { return this.zwLb; }
			set { this.zwLb = value; }
		}

	}
}
