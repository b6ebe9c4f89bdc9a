/*
 * Carries one software record's values as a mutable object with no behaviour of its own. Each
 * public property reads or writes one private field directly, with no validation, conversion or
 * change notification. Callers fill it one property at a time, and later readers get exactly what
 * was set. Any rule about ranges or consistency, such as between DayHits and DayDate or between
 * WeekHits and WeekDate, is not enforced by this class.
 */
using System;

namespace model
{
	public class SoftInfoDetails
	{
        /// <summary>
        /// Integer fields like this one start at 0 by language default. The explicit "= 0" on
        /// categoryId, monthHits, rank, softSize and weekHits therefore changes nothing at run
        /// time.
        /// </summary>
        private int allHits;
        private string authorEmail;
        private int averageGrade;
        private int categoryId = 0;
        private string categoryName;
        private string content;
        /// <summary>
        /// DateTime fields are structs and start as DateTime.MinValue when never assigned. A reader
        /// cannot tell an unset date from one that was deliberately set to that value.
        /// </summary>
        private DateTime dayDate;
        private int dayHits;
        private int essayNum;
        /// <summary>
        /// String fields start as null, not empty, until a caller assigns them, so readers should
        /// expect null for anything not filled in.
        /// </summary>
        private string images;
        private bool isActive;
        private bool isCommend;
        /// <summary>
        /// Unlike the bool fields isActive, isCommend and isTop, isCreate is an int. Its setter
        /// stores any integer exactly as given.
        /// </summary>
        private int isCreate;
        private bool isTop;
        private string lang;
        private string licenceType;
        private DateTime monthDate;
        private int monthHits = 0;
        private int rank = 0;
        private string regUrl;
        private int rootId;
        private string softFrom;
        private int softId;
        private string softName;
        /// <summary>
        /// softSize is an int, so the largest value it can hold is Int32.MaxValue (2,147,483,647).
        /// The setter does no range check, so negative values are stored as well.
        /// </summary>
        private int softSize = 0;
        private DateTime softTime;
        private string softType;
        private string softVer;
        private string softViewImg;
        private string system;
        private string userName;
        private DateTime weekDate;
        private int weekHits = 0;

        public int AllHits
		{
			get { return this.allHits; }
			set { this.allHits = value; }
		}

		public string AuthorEmail
		{
			get { return this.authorEmail; }
			set { this.authorEmail = value; }
		}

        /// <summary>
        /// The public name avgGrade differs from its backing field averageGrade and from the
        /// PascalCase used by the other properties. Anything that binds by property name must spell
        /// it avgGrade.
        /// </summary>
        public int avgGrade
		{
			get { return this.averageGrade; }
			set { this.averageGrade = value; }
		}

		public int CategoryID
		{
			get { return this.categoryId; }
			set { this.categoryId = value; }
		}

		public string CategoryName
		{
			get { return this.categoryName; }
			set { this.categoryName = value; }
		}

		public string Content
		{
			get { return this.content; }
			set { this.content = value; }
		}

		public DateTime DayDate
		{
			get { return this.dayDate; }
			set { this.dayDate = value; }
		}

		public int DayHits
		{
			get { return this.dayHits; }
			set { this.dayHits = value; }
		}

        public int EssayNum
		{
			get { return this.essayNum; }
			set { this.essayNum = value; }
		}

		public string Images
		{
			get { return this.images; }
			set { this.images = value; }
		}

		public bool IsActive
		{
			get { return this.isActive; }
			set { this.isActive = value; }
		}

		public bool IsCommend
		{
			get { return this.isCommend; }
			set { this.isCommend = value; }
		}

        public int IsCreate
		{
			get { return this.isCreate; }
			set { this.isCreate = value; }
		}

		public bool IsTop
		{
			get { return this.isTop; }
			set { this.isTop = value; }
		}

		public string Lang
		{
			get { return this.lang; }
			set { this.lang = value; }
		}

		public string LicenceType
		{
			get { return this.licenceType; }
			set { this.licenceType = value; }
		}

		public DateTime MonthDate
		{
			get { return this.monthDate; }
			set { this.monthDate = value; }
		}

		public int MonthHits
		{
			get { return this.monthHits; }
			set { this.monthHits = value; }
		}

        public int Rank
		{
			get { return this.rank; }
			set { this.rank = value; }
		}

		public string RegURL
		{
			get { return this.regUrl; }
			set { this.regUrl = value; }
		}

		public int RootID
		{
			get { return this.rootId; }
			set { this.rootId = value; }
		}

		public string SoftFrom
		{
			get { return this.softFrom; }
			set { this.softFrom = value; }
		}

		public int SoftID
		{
			get { return this.softId; }
			set { this.softId = value; }
		}

		public string SoftName
		{
			get { return this.softName; }
			set { this.softName = value; }
		}

		public int SoftSize
		{
			get { return this.softSize; }
			set { this.softSize = value; }
		}

		public DateTime SoftTime
		{
			get { return this.softTime; }
			set { this.softTime = value; }
		}

		public string SoftType
		{
			get { return this.softType; }
			set { this.softType = value; }
		}

		public string SoftVer
		{
			get { return this.softVer; }
			set { this.softVer = value; }
		}

		public string SoftViewImg
		{
			get { return this.softViewImg; }
			set { this.softViewImg = value; }
		}

		/// <summary>
		/// Inside this class, the simple name System resolves to this property before the System
		/// namespace. A namespace-qualified name such as System.DateTime added here would therefore
		/// fail to compile, so write global::System.DateTime instead. The unqualified DateTime from
		/// the using directive still works.
		/// </summary>
		public string System
		{
			get { return this.system; }
			set { this.system = value; }
		}

		public string UserName
		{
			get { return this.userName; }
			set { this.userName = value; }
		}

		public DateTime WeekDate
		{
			get { return this.weekDate; }
			set { this.weekDate = value; }
		}

		public int WeekHits
		{
			get { return this.weekHits; }
			set { this.weekHits = value; }
		}
	}
}
