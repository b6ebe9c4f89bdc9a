/*
 * Stores a set of named string values, such as Index, Login, ModulesHeader and NewsDetail, each
 * behind a plain get/set property over its own private field. The class does no lookup, defaulting
 * or validation, so unassigned values stay null and readers must handle that themselves. Every
 * value is a separate field, so adding a new entry means adding both a field and its property.
 */
using System;
using System.Collections.Generic;

namespace model
{
	public class TransFile
	{
        /// <summary>
        /// Fields follow the alphabetical order of their property names, with the Modules-prefixed
        /// ones in one block. Keeping that order makes the field list and property list easy to
        /// match when an entry is added.
        /// </summary>
        private string bulletin;
        private string changePw;
        /// <summary>
        /// The field is named defaultPage while its property is Default. In C#, lowercase "default"
        /// is a keyword and cannot be a field name without the @ prefix, whereas the capitalised
        /// Default is an ordinary identifier.
        /// </summary>
        private string defaultPage;
        private string guest;
        private string helpList;
        private string index;
        private string linkAdd;
        private string links;
        private string list;
        private string login;
        private string memberCenter;
        private string memberLostpass;
        private string memberRegister;
        private string modulesBulletin;
        private string modulesCatNav;
        private string modulesCommendProduct;
        private string modulesHeader;
        private string modulesHelper;
        private string modulesHotProduct;
        private string modulesLeftNav;
        private string modulesLink;
        private string modulesLoginForm;
        private string modulesMemberMenu;
        private string modulesNavBar;
        private string modulesNewProduct;
        private string modulesNewsList;
        private string modulesPoll;
        private string modulesSmallCart;
        private string myAdvancePayment;
        private string myFavorite;
        private string myInfo;
        private string myOrders;
        private string news;
        private string newsDetail;
        private string newsList;
        private string orderFeedback;
        private string search;
        private string show;
        
        public string Bulletin
		{
			get { return this.bulletin; }
			set { this.bulletin = value; }
		}
		/// <summary>
		/// ChangePW uses an upper-case W while its field is changePw. Code that matches property
		/// names case-sensitively must spell it ChangePW.
		/// </summary>
		public string ChangePW
		{
			get { return this.changePw; }
			set { this.changePw = value; }
		}

		public string Default
		{
			get { return this.defaultPage; }
            set { this.defaultPage = value; }
		}

		public string Guest
		{
			get { return this.guest; }
			set { this.guest = value; }
		}

		public string HelpList
		{
			get { return this.helpList; }
			set { this.helpList = value; }
		}

		/// <summary>
		/// Index and Default are separate fields, and neither falls back to the other when null.
		/// </summary>
		public string Index
		{
			get { return this.index; }
			set { this.index = value; }
		}
		public string LinkAdd
		{
			get { return this.linkAdd; }
			set { this.linkAdd = value; }
		}

		public string Links
		{
			get { return this.links; }
			set { this.links = value; }
		}

		public string List
		{
			get { return this.list; }
			set { this.list = value; }
		}

		public string Login
		{
			get { return this.login; }
			set { this.login = value; }
		}

		public string MemberCenter
		{
			get { return this.memberCenter; }
			set { this.memberCenter = value; }
		}

		public string MemberLostpass
		{
			get { return this.memberLostpass; }
			set { this.memberLostpass = value; }
		}

		public string MemberRegister
		{
			get { return this.memberRegister; }
			set { this.memberRegister = value; }
		}

		/// <summary>
		/// Modules-prefixed properties are independent of similarly named ones: ModulesBulletin and
		/// Bulletin, ModulesLink and Links, and ModulesNewsList and NewsList each have their own
		/// field. Setting one never changes the other.
		/// </summary>
		public string ModulesBulletin
		{
			get { return this.modulesBulletin; }
			set { this.modulesBulletin = value; }
		}

		public string ModulesCatNav
		{
			get { return this.modulesCatNav; }
			set { this.modulesCatNav = value; }
		}

		public string ModulesCommendProduct
		{
			get { return this.modulesCommendProduct; }
			set { this.modulesCommendProduct = value; }
		}

		public string ModulesHeader
		{
			get { return this.modulesHeader; }
			set { this.modulesHeader = value; }
		}

		public string ModulesHelper
		{
			get { return this.modulesHelper; }
			set { this.modulesHelper = value; }
		}

		public string ModulesHotProduct
		{
			get { return this.modulesHotProduct; }
			set { this.modulesHotProduct = value; }
		}

		public string ModulesLeftNav
		{
			get { return this.modulesLeftNav; }
			set { this.modulesLeftNav = value; }
		}

		public string ModulesLink
		{
			get { return this.modulesLink; }
			set { this.modulesLink = value; }
		}

		public string ModulesLoginForm
		{
			get { return this.modulesLoginForm; }
			set { this.modulesLoginForm = value; }
		}

		public string ModulesMemberMenu
		{
			get { return this.modulesMemberMenu; }
			set { this.modulesMemberMenu = value; }
		}

		public string ModulesNavBar
		{
			get { return this.modulesNavBar; }
			set { this.modulesNavBar = value; }
		}

		public string ModulesNewProduct
		{
			get { return this.modulesNewProduct; }
			set { this.modulesNewProduct = value; }
		}

		public string ModulesNewsList
		{
			get { return this.modulesNewsList; }
			set { this.modulesNewsList = value; }
		}

		public string ModulesPoll
		{
			get { return this.modulesPoll; }
			set { this.modulesPoll = value; }
		}

		public string ModulesSmallCart
		{
			get { return this.modulesSmallCart; }
			set { this.modulesSmallCart = value; }
		}

		public string MyAdvancePayment
		{
			get { return this.myAdvancePayment; }
			set { this.myAdvancePayment = value; }
		}

		public string MyFavorite
		{
			get { return this.myFavorite; }
			set { this.myFavorite = value; }
		}

		public string MyInfo
		{
			get { return this.myInfo; }
			set { this.myInfo = value; }
		}

		public string MyOrders
		{
			get { return this.myOrders; }
			set { this.myOrders = value; }
		}
		public string News
		{
			get { return this.news; }
			set { this.news = value; }
		}

		public string NewsDetail
		{
			get { return this.newsDetail; }
			set { this.newsDetail = value; }
		}

		public string NewsList
		{
			get { return this.newsList; }
			set { this.newsList = value; }
		}

		public string OrderFeedback
		{
			get { return this.orderFeedback; }
			set { this.orderFeedback = value; }
		}

		public string Search
		{
			get { return this.search; }
			set { this.search = value; }
		}

		/// <summary>
		/// Like every property here, Show returns exactly the string last assigned, including null.
		/// There is no trimming and no fallback to another entry.
		/// </summary>
		public string Show
		{
			get { return this.show; }
			set { this.show = value; }
		}
	}
}
