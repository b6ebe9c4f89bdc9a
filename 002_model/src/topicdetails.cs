/*
 * Holds one record with an id, a set of short-named string and int values, and an Addtime, each
 * exposed through a plain get/set property over a private field. The class has no logic, so unset
 * strings read as null and unset ints as 0.
 */
using System;

namespace model
{
	public class topicdetails
	{
        private int id;
        private string ztName;
        private string ztPic;
        private string ztSp;
        private string ztWjj;
        private string ztLj;
        private int isMb;
        /// <summary>
        /// Here Addtime is a DateTime, unlike the string Addtime of supplyDetailes. An unset value
        /// therefore reads as DateTime.MinValue rather than null, and assignment needs an actual
        /// DateTime rather than text.
        /// </summary>
        private DateTime addTime;
        private int jies;
        private int isTp;
        private int isWz;
        private string syXtp;
        private string qyMb;
        private int zLei;
        private string hdDate;
        private string hdJj;

        public int Id
		{
			get { return this.id; }
			set { this.id = value; }
		}

		public string Ztname
		{
			get { return this.ztName; }
			set { this.ztName = value; }
		}

		public string Ztpic
		{
			get { return this.ztPic; }
			set { this.ztPic = value; }
		}

		public string Ztsp
		{
			get { return this.ztSp; }
			set { this.ztSp = value; }
		}

		public string Ztwjj
		{
			get { return this.ztWjj; }
			set { this.ztWjj = value; }
		}

		public string Ztlj
		{
			get { return this.ztLj; }
			set { this.ztLj = value; }
		}

        /// <summary>
        /// Ismb, Istp and Iswz are ints, so any integer is stored and nothing restricts them to two
        /// values.
        /// </summary>
        public int Ismb
		{
			get { return this.isMb; }
			set { this.isMb = value; }
		}

		public DateTime Addtime
		{
			get { return this.addTime; }
			set { this.addTime = value; }
		}

		public int Jies
		{
			get { return this.jies; }
			set { this.jies = value; }
		}

		public int Istp
		{
			get { return this.isTp; }
			set { this.isTp = value; }
		}

		public int Iswz
		{
			get { return this.isWz; }
			set { this.isWz = value; }
		}

		public string Syxtp
		{
			get { return this.syXtp; }
			set { this.syXtp = value; }
		}

		public string Qymb
		{
			get { return this.qyMb; }
			set { this.qyMb = value; }
		}

		public int Zlei
		{
			get { return this.zLei; }
			set { this.zLei = value; }
		}

		/// <summary>
		/// Hddate is kept as a string, so whatever text is assigned is returned unchanged, with no
		/// date parsing or format check.
		/// </summary>
		public string Hddate
		{
			get { return this.hdDate; }
			set { this.hdDate = value; }
		}

		public string Hdjj
		{
			get { return this.hdJj; }
			set { this.hdJj = value; }
		}
	}
}
