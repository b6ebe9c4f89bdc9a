/*
 * Declares nine mutable data classes in the model namespace. In each class, every private field
 * has one public property whose getter returns the field and whose setter stores the incoming
 * value unchanged. No validation, conversion or computation happens anywhere. No class refers to
 * another, and none declares a constructor, so a new instance starts with C# defaults: 0 for int
 * and decimal, false for bool, null for string, and DateTime.MinValue for DateTime. Callers fill
 * instances one property at a time, in any order, and nothing records which properties were ever
 * set.
 */
using System;
namespace model
{
    /// <summary>
    /// Property bag with no constructor and no checks. A fresh instance reads ADID 0, Name and
    /// Content null, the four size and position ints 0, IsOpen false, and AdType, Adlx and Sjid 0.
    /// </summary>
    public class ADDetails
    {
        /// <summary>
        /// Each backing field is read and written only through its matching property below, so the
        /// property and its field must keep the same type.
        /// </summary>
        private int _adId;
        private string _name;
        private string _content;
        /// <summary>
        /// The width, height, top and left fields are independent ints. Nothing keeps them positive
        /// or within any bound, so a setter call with -5 stores -5 and any layout use must check
        /// the range itself.
        /// </summary>
        private int _adWidth;
        private int _adHight;
        private int _adTop;
        private int _adLeft;
        private bool _isOpen;
        private int _adType;
        private int _adlx;
        private int _sjid;
        /// <summary>
        /// The setter accepts any int, including 0 and negatives. Because an unset instance also
        /// reads 0, a value of 0 cannot by itself tell "never assigned" from "assigned 0".
        /// </summary>
        public int ADID
        {
            get
            {
                return _adId;
            }
            set
            {
                _adId = value;
            }
        }
        /// <summary>
        /// Returns null until assigned, since string fields default to null, so readers must handle
        /// null as well as the empty string.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        /// <summary>
        /// Holds whatever string the caller stores, of any length, with no trimming or encoding
        /// applied here.
        /// </summary>
        public string Content
        {
            get
            {
                return _content;
            }
            set
            {
                _content = value;
            }
        }
        public int ADWidth
        {
            get
            {
                return _adWidth;
            }
            set
            {
                _adWidth = value;
            }
        }
        /// <summary>
        /// Plain int with no link to ADWidth. Changing one never changes the other.
        /// </summary>
        public int ADHight
        {
            get
            {
                return _adHight;
            }
            set
            {
                _adHight = value;
            }
        }
        public int ADTop
        {
            get
            {
                return _adTop;
            }
            set
            {
                _adTop = value;
            }
        }
        public int ADLeft
        {
            get
            {
                return _adLeft;
            }
            set
            {
                _adLeft = value;
            }
        }
        /// <summary>
        /// Defaults to false on a new instance. The class does not consult this flag anywhere.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                return _isOpen;
            }
            set
            {
                _isOpen = value;
            }
        }
        /// <summary>
        /// AdType and Adlx are separate ints. Setting one leaves the other as it was.
        /// </summary>
        public int AdType
        {
            get
            {
                return _adType;
            }
            set
            {
                _adType = value;
            }
        }
        public int Adlx
        {
            get
            {
                return _adlx;
            }
            set
            {
                _adlx = value;
            }
        }
        /// <summary>
        /// An int property with this exact name also appears in areatypeDetails,
        /// ArticleCategoryDetails, ArticleDetails and CatProductDetails. No code here connects
        /// those values.
        /// </summary>
        public int Sjid
        {
            get
            {
                return _sjid;
            }
            set
            {
                _sjid = value;
            }
        }
    }
    /// <summary>
    /// Four-field holder. Flag is an int and Power a string, and neither is parsed or checked
    /// against the other.
    /// </summary>
    public class AdminDetails
    {
        private int _adminId;
        private int _flag;
        /// <summary>
        /// Stored as a raw string. Any structure inside it is left for callers to interpret.
        /// </summary>
        private string _power;
        /// <summary>
        /// AdvancePaymentDetails has a same-named int, but nothing here checks that the two refer
        /// to one record.
        /// </summary>
        private int _memberId;
        public int AdminID
        {
            get
            {
                return _adminId;
            }
            set
            {
                _adminId = value;
            }
        }
        public int Flag
        {
            get
            {
                return _flag;
            }
            set
            {
                _flag = value;
            }
        }
        public string Power
        {
            get
            {
                return _power;
            }
            set
            {
                _power = value;
            }
        }
        public int MemberID
        {
            get
            {
                return _memberId;
            }
            set
            {
                _memberId = value;
            }
        }
    }
    /// <summary>
    /// Property bag whose money amount uses decimal, so base-ten values such as 0.10 are held
    /// exactly rather than approximated as with double.
    /// </summary>
    public class AdvancePaymentDetails
    {
        private int _advancePaymentId;
        private int _memberId;
        /// <summary>
        /// The setter keeps any decimal, including negatives and extra scale. For example, 12.345
        /// stays 12.345 because no rounding happens here.
        /// </summary>
        private decimal _advancePayment;
        private string _remark;
        private string _workPeople;
        /// <summary>
        /// Unset, this reads DateTime.MinValue. A value that is set keeps whatever DateTimeKind the
        /// caller gave it, because the property does not convert between local time and UTC.
        /// </summary>
        private DateTime _addTime;
        /// <summary>
        /// Paystyle and Payorderno are free-form strings that stay null until assigned, with no
        /// length or format rule.
        /// </summary>
        private string _paystyle;
        private string _payorderno;
        /// <summary>
        /// Type and Issucess are plain ints rather than bool or enum, so any value is kept. Setting
        /// Issucess to 2 reads back 2, with no mapping to true or false.
        /// </summary>
        private int _type;
        private int _issucess;
        public int AdvancePaymentID
        {
            get
            {
                return _advancePaymentId;
            }
            set
            {
                _advancePaymentId = value;
            }
        }
        public int MemberID
        {
            get
            {
                return _memberId;
            }
            set
            {
                _memberId = value;
            }
        }
        public decimal AdvancePayment
        {
            get
            {
                return _advancePayment;
            }
            set
            {
                _advancePayment = value;
            }
        }
        public string Remark
        {
            get
            {
                return _remark;
            }
            set
            {
                _remark = value;
            }
        }
        public string WorkPeople
        {
            get
            {
                return _workPeople;
            }
            set
            {
                _workPeople = value;
            }
        }
        public DateTime AddTime
        {
            get
            {
                return _addTime;
            }
            set
            {
                _addTime = value;
            }
        }
        public string Paystyle
        {
            get
            {
                return _paystyle;
            }
            set
            {
                _paystyle = value;
            }
        }
        public string Payorderno
        {
            get
            {
                return _payorderno;
            }
            set
            {
                _payorderno = value;
            }
        }
        public int Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }
        public int Issucess
        {
            get
            {
                return _issucess;
            }
            set
            {
                _issucess = value;
            }
        }
    }
    /// <summary>
    /// Property bag with twenty-two fields, the most of any class here except the two category
    /// classes. Mixed int and string fields are stored independently.
    /// </summary>
    public class areatypeDetails
    {
        private int _id;
        private string _username;
        /// <summary>
        /// Held as a plain string exactly as assigned. The property performs no transformation of
        /// its own.
        /// </summary>
        private string _password;
        private int _sjid;
        private string _sqarea;
        /// <summary>
        /// Sheng and City are ints while Address is a string. The class performs no lookup between
        /// them, so the three can disagree.
        /// </summary>
        private int _sheng;
        private int _city;
        private string _address;
        /// <summary>
        /// Postcode, Tel, Fax and Qq are strings, so leading zeros and separators survive. For
        /// example, "0123" stays "0123", where an int field would have stored 123.
        /// </summary>
        private string _postcode;
        private string _tel;
        private string _fax;
        private string _linkman;
        /// <summary>
        /// No format check is made on this value. Any string, including an empty one, is accepted.
        /// </summary>
        private string _email;
        private string _qq;
        private string _bank;
        private string _bankzh;
        private string _intro;
        private int _isvoid;
        private int _lx;
        private int _mid;
        private string _areaname;
        private string _pic;
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public string Username
        {
            get
            {
                return _username;
            }
            set
            {
                _username = value;
            }
        }
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
            }
        }
        public int Sjid
        {
            get
            {
                return _sjid;
            }
            set
            {
                _sjid = value;
            }
        }
        public string Sqarea
        {
            get
            {
                return _sqarea;
            }
            set
            {
                _sqarea = value;
            }
        }
        public int Sheng
        {
            get
            {
                return _sheng;
            }
            set
            {
                _sheng = value;
            }
        }
        public int City
        {
            get
            {
                return _city;
            }
            set
            {
                _city = value;
            }
        }
        public string Address
        {
            get
            {
                return _address;
            }
            set
            {
                _address = value;
            }
        }
        public string Postcode
        {
            get
            {
                return _postcode;
            }
            set
            {
                _postcode = value;
            }
        }
        public string Tel
        {
            get
            {
                return _tel;
            }
            set
            {
                _tel = value;
            }
        }
        public string Fax
        {
            get
            {
                return _fax;
            }
            set
            {
                _fax = value;
            }
        }
        public string Linkman
        {
            get
            {
                return _linkman;
            }
            set
            {
                _linkman = value;
            }
        }
        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                _email = value;
            }
        }
        public string Qq
        {
            get
            {
                return _qq;
            }
            set
            {
                _qq = value;
            }
        }
        public string Bank
        {
            get
            {
                return _bank;
            }
            set
            {
                _bank = value;
            }
        }
        /// <summary>
        /// This property name is lowercase while the others start with a capital. C# names are
        /// case-sensitive, so code, reflection or data binding that looks it up by name must use
        /// exactly "bankzh".
        /// </summary>
        public string bankzh
        {
            get
            {
                return _bankzh;
            }
            set
            {
                _bankzh = value;
            }
        }
        public string Intro
        {
            get
            {
                return _intro;
            }
            set
            {
                _intro = value;
            }
        }
        /// <summary>
        /// Isvoid and Lx are ints with no bound. Whatever int is assigned is returned unchanged.
        /// </summary>
        public int Isvoid
        {
            get
            {
                return _isvoid;
            }
            set
            {
                _isvoid = value;
            }
        }
        public int Lx
        {
            get
            {
                return _lx;
            }
            set
            {
                _lx = value;
            }
        }
        /// <summary>
        /// Independent int. It defaults to 0 like every other int in this class.
        /// </summary>
        public int Mid
        {
            get
            {
                return _mid;
            }
            set
            {
                _mid = value;
            }
        }
        public string Areaname
        {
            get
            {
                return _areaname;
            }
            set
            {
                _areaname = value;
            }
        }
        public string Pic
        {
            get
            {
                return _pic;
            }
            set
            {
                _pic = value;
            }
        }
    }
    /// <summary>
    /// Property bag mixing int codes, strings and one bool. Status and CategoryType accept any int,
    /// and nothing here gives their values a meaning.
    /// </summary>
    public class ArticleCategoryDetails
    {
        private int _articleCategoryId;
        private int _status;
        private string _categoryName;
        private int _categoryType;
        private string _url;
        /// <summary>
        /// Defaults to false. Url and NewWindow are separate, so NewWindow can be true while Url is
        /// null.
        /// </summary>
        private bool _newWindow;
        private string _meta;
        private string _categoryAd;
        /// <summary>
        /// Number and Sort are independent ints. This class does not sort anything, so ordering by
        /// Sort, and breaking ties between equal Sort values, is left to the caller.
        /// </summary>
        private int _number;
        private int _sort;
        private int _sjid;
        public int ArticleCategoryID
        {
            get
            {
                return _articleCategoryId;
            }
            set
            {
                _articleCategoryId = value;
            }
        }
        public int Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }
        public string CategoryName
        {
            get
            {
                return _categoryName;
            }
            set
            {
                _categoryName = value;
            }
        }
        public int CategoryType
        {
            get
            {
                return _categoryType;
            }
            set
            {
                _categoryType = value;
            }
        }
        public string Url
        {
            get
            {
                return _url;
            }
            set
            {
                _url = value;
            }
        }
        public bool NewWindow
        {
            get
            {
                return _newWindow;
            }
            set
            {
                _newWindow = value;
            }
        }
        public string Meta
        {
            get
            {
                return _meta;
            }
            set
            {
                _meta = value;
            }
        }
        public string CategoryAD
        {
            get
            {
                return _categoryAd;
            }
            set
            {
                _categoryAd = value;
            }
        }
        public int Number
        {
            get
            {
                return _number;
            }
            set
            {
                _number = value;
            }
        }
        public int Sort
        {
            get
            {
                return _sort;
            }
            set
            {
                _sort = value;
            }
        }
        public int Sjid
        {
            get
            {
                return _sjid;
            }
            set
            {
                _sjid = value;
            }
        }
    }
    /// <summary>
    /// Property bag whose ArticleCategoryID has the same name as the key of ArticleCategoryDetails.
    /// Nothing here checks that the id exists or matches any such instance.
    /// </summary>
    public class ArticleDetails
    {
        private int _articleId;
        private string _title;
        private string _content;
        private int _articleCategoryId;
        /// <summary>
        /// DateTime.MinValue until assigned, which readers can test for to detect an unset time.
        /// </summary>
        private DateTime _addTime;
        private int _sjid;
        /// <summary>
        /// Sjid and Lx are separate ints, each 0 by default.
        /// </summary>
        private int _lx;
        public int ArticleID
        {
            get
            {
                return _articleId;
            }
            set
            {
                _articleId = value;
            }
        }
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }
        public string Content
        {
            get
            {
                return _content;
            }
            set
            {
                _content = value;
            }
        }
        public int ArticleCategoryID
        {
            get
            {
                return _articleCategoryId;
            }
            set
            {
                _articleCategoryId = value;
            }
        }
        public DateTime AddTime
        {
            get
            {
                return _addTime;
            }
            set
            {
                _addTime = value;
            }
        }
        public int Sjid
        {
            get
            {
                return _sjid;
            }
            set
            {
                _sjid = value;
            }
        }
        public int Lx
        {
            get
            {
                return _lx;
            }
            set
            {
                _lx = value;
            }
        }
    }
    /// <summary>
    /// Holds the same twenty-two fields as the first twenty-two of CategoryDetails, except that
    /// IsShow is an int here and a bool there. C# has no implicit conversion from int to bool, so
    /// copying between the two classes needs an explicit step, for example mapping 1 to true.
    /// </summary>
    public class cate
    {
        private int _categoryId;
        private string _picsAndCss;
        private string _logo;
        private string _productAd;
        private string _headAd;
        private DateTime _lastUpdate;
        /// <summary>
        /// ParentPath, ChildIDs, Depth, Child and ParentID are all set separately, and none is
        /// derived from another. A caller that changes a parent must update every one of them to
        /// keep them consistent.
        /// </summary>
        private string _parentPath;
        private string _childIds;
        private int _depth;
        private int _child;
        private int _sort;
        private string _name;
        /// <summary>
        /// IsActive and IsDeleted are independent bools, so an instance can hold both as true at
        /// once. Nothing here rules that out.
        /// </summary>
        private bool _isActive;
        private bool _isDeleted;
        /// <summary>
        /// An int, unlike the bool flags around it. Any value, such as 2 or -1, is stored as given.
        /// </summary>
        private int _isShow;
        private string _customField;
        private int _parentId;
        private bool _canAdd;
        /// <summary>
        /// Both default to 0. If a caller computes a page count as ProductNum / ProductPageSize on
        /// an unset instance, integer division by 0 throws DivideByZeroException, while 45 and 10
        /// would give 4 without rounding up.
        /// </summary>
        private int _productNum;
        private int _productPageSize;
        private bool _inBar;
        /// <summary>
        /// InBar and InNav are separate bools, both false until set.
        /// </summary>
        private bool _inNav;
        public int CategoryID
        {
            get
            {
                return _categoryId;
            }
            set
            {
                _categoryId = value;
            }
        }
        public string PicsAndCSS
        {
            get
            {
                return _picsAndCss;
            }
            set
            {
                _picsAndCss = value;
            }
        }
        public string Logo
        {
            get
            {
                return _logo;
            }
            set
            {
                _logo = value;
            }
        }
        public string ProductAd
        {
            get
            {
                return _productAd;
            }
            set
            {
                _productAd = value;
            }
        }
        public string HeadAd
        {
            get
            {
                return _headAd;
            }
            set
            {
                _headAd = value;
            }
        }
        public DateTime LastUpdate
        {
            get
            {
                return _lastUpdate;
            }
            set
            {
                _lastUpdate = value;
            }
        }
        public string ParentPath
        {
            get
            {
                return _parentPath;
            }
            set
            {
                _parentPath = value;
            }
        }
        public string ChildIDs
        {
            get
            {
                return _childIds;
            }
            set
            {
                _childIds = value;
            }
        }
        public int Depth
        {
            get
            {
                return _depth;
            }
            set
            {
                _depth = value;
            }
        }
        public int Child
        {
            get
            {
                return _child;
            }
            set
            {
                _child = value;
            }
        }
        public int Sort
        {
            get
            {
                return _sort;
            }
            set
            {
                _sort = value;
            }
        }
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                _isActive = value;
            }
        }
        public bool IsDeleted
        {
            get
            {
                return _isDeleted;
            }
            set
            {
                _isDeleted = value;
            }
        }
        public int IsShow
        {
            get
            {
                return _isShow;
            }
            set
            {
                _isShow = value;
            }
        }
        public string CustomField
        {
            get
            {
                return _customField;
            }
            set
            {
                _customField = value;
            }
        }
        public int ParentID
        {
            get
            {
                return _parentId;
            }
            set
            {
                _parentId = value;
            }
        }
        public bool CanAdd
        {
            get
            {
                return _canAdd;
            }
            set
            {
                _canAdd = value;
            }
        }
        public int ProductNum
        {
            get
            {
                return _productNum;
            }
            set
            {
                _productNum = value;
            }
        }
        public int ProductPageSize
        {
            get
            {
                return _productPageSize;
            }
            set
            {
                _productPageSize = value;
            }
        }
        public bool InBar
        {
            get
            {
                return _inBar;
            }
            set
            {
                _inBar = value;
            }
        }
        public bool InNav
        {
            get
            {
                return _inNav;
            }
            set
            {
                _inNav = value;
            }
        }
    }
    /// <summary>
    /// Holds the twenty-two fields shared with cate, with IsShow as a bool, plus extra strings,
    /// ints and two decimal bounds. Each property still stores its value with no checks.
    /// </summary>
    public class CategoryDetails
    {
        private int _categoryId;
        private string _picsAndCss;
        private string _logo;
        private string _productAd;
        private string _headAd;
        private DateTime _lastUpdate;
        private string _parentPath;
        private string _childIds;
        private int _depth;
        private int _child;
        private int _sort;
        private string _name;
        private bool _isActive;
        private bool _isDeleted;
        /// <summary>
        /// A bool here but an int in cate, so the two classes cannot share values for this property
        /// without conversion.
        /// </summary>
        private bool _isShow;
        private string _customField;
        private int _parentId;
        private bool _canAdd;
        private int _productNum;
        private int _productPageSize;
        private bool _inBar;
        private bool _inNav;
        /// <summary>
        /// Color and Bold are strings rather than a color type or bool. Whatever text is assigned
        /// is returned as is.
        /// </summary>
        private string _color;
        private string _bold;
        /// <summary>
        /// Title, Keywords and Description are separate free-form strings that stay null until set.
        /// </summary>
        private string _title;
        private string _keywords;
        private string _description;
        /// <summary>
        /// Jgchoose, Bj, Zjgg and Stgg are strings, and Rx, Isml and Isdy are ints. Each is stored
        /// and returned unchanged, with nothing deriving one from another.
        /// </summary>
        private string _jgchoose;
        private string _bj;
        private int _rx;
        private int _isml;
        private string _zjgg;
        private string _stgg;
        private int _isdy;
        public int CategoryID
        {
            get
            {
                return _categoryId;
            }
            set
            {
                _categoryId = value;
            }
        }
        public string PicsAndCSS
        {
            get
            {
                return _picsAndCss;
            }
            set
            {
                _picsAndCss = value;
            }
        }
        public string Logo
        {
            get
            {
                return _logo;
            }
            set
            {
                _logo = value;
            }
        }
        public string ProductAd
        {
            get
            {
                return _productAd;
            }
            set
            {
                _productAd = value;
            }
        }
        public string HeadAd
        {
            get
            {
                return _headAd;
            }
            set
            {
                _headAd = value;
            }
        }
        public DateTime LastUpdate
        {
            get
            {
                return _lastUpdate;
            }
            set
            {
                _lastUpdate = value;
            }
        }
        public string ParentPath
        {
            get
            {
                return _parentPath;
            }
            set
            {
                _parentPath = value;
            }
        }
        public string ChildIDs
        {
            get
            {
                return _childIds;
            }
            set
            {
                _childIds = value;
            }
        }
        public int Depth
        {
            get
            {
                return _depth;
            }
            set
            {
                _depth = value;
            }
        }
        public int Child
        {
            get
            {
                return _child;
            }
            set
            {
                _child = value;
            }
        }
        public int Sort
        {
            get
            {
                return _sort;
            }
            set
            {
                _sort = value;
            }
        }
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                _isActive = value;
            }
        }
        public bool IsDeleted
        {
            get
            {
                return _isDeleted;
            }
            set
            {
                _isDeleted = value;
            }
        }
        public bool IsShow
        {
            get
            {
                return _isShow;
            }
            set
            {
                _isShow = value;
            }
        }
        public string CustomField
        {
            get
            {
                return _customField;
            }
            set
            {
                _customField = value;
            }
        }
        public int ParentID
        {
            get
            {
                return _parentId;
            }
            set
            {
                _parentId = value;
            }
        }
        public bool CanAdd
        {
            get
            {
                return _canAdd;
            }
            set
            {
                _canAdd = value;
            }
        }
        public int ProductNum
        {
            get
            {
                return _productNum;
            }
            set
            {
                _productNum = value;
            }
        }
        public int ProductPageSize
        {
            get
            {
                return _productPageSize;
            }
            set
            {
                _productPageSize = value;
            }
        }
        public bool InBar
        {
            get
            {
                return _inBar;
            }
            set
            {
                _inBar = value;
            }
        }
        public bool InNav
        {
            get
            {
                return _inNav;
            }
            set
            {
                _inNav = value;
            }
        }
        public string Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
            }
        }
        public string Bold
        {
            get
            {
                return _bold;
            }
            set
            {
                _bold = value;
            }
        }
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }
        public string Keywords
        {
            get
            {
                return _keywords;
            }
            set
            {
                _keywords = value;
            }
        }
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }
        public string Jgchoose
        {
            get
            {
                return _jgchoose;
            }
            set
            {
                _jgchoose = value;
            }
        }
        /// <summary>
        /// This property is declared before Bj although its field comes after Bj's field. The order
        /// has no effect on behaviour.
        /// </summary>
        public int Rx
        {
            get
            {
                return _rx;
            }
            set
            {
                _rx = value;
            }
        }
        public string Bj
        {
            get
            {
                return _bj;
            }
            set
            {
                _bj = value;
            }
        }
        public int Isml
        {
            get
            {
                return _isml;
            }
            set
            {
                _isml = value;
            }
        }
        public string Zjgg
        {
            get
            {
                return _zjgg;
            }
            set
            {
                _zjgg = value;
            }
        }
        public string Stgg
        {
            get
            {
                return _stgg;
            }
            set
            {
                _stgg = value;
            }
        }
        public int Isdy
        {
            get
            {
                return _isdy;
            }
            set
            {
                _isdy = value;
            }
        }
        /// <summary>
        /// These two fields are declared after the other properties. Their position does not change
        /// how the class works.
        /// </summary>
        private decimal _lowp;
        private decimal _hightp;
        /// <summary>
        /// Lowp and Hightp are set independently. Nothing keeps Lowp at or below Hightp, so Lowp 50
        /// with Hightp 20 is stored exactly as given.
        /// </summary>
        public decimal Lowp
        {
            get
            {
                return _lowp;
            }
            set
            {
                _lowp = value;
            }
        }
        public decimal Hightp
        {
            get
            {
                return _hightp;
            }
            set
            {
                _hightp = value;
            }
        }
    }
    /// <summary>
    /// Five-field link record tying a CategoryID to a ProductID with a Sort value and a time.
    /// Nothing prevents two instances with the same pair of ids.
    /// </summary>
    public class CatProductDetails
    {
        private int _categoryId;
        private int _productId;
        private int _sort;
        private DateTime _addTime;
        private int _sjid;
        /// <summary>
        /// Plain int with the same name as the key in cate and CategoryDetails. The class does not
        /// check that a matching category exists.
        /// </summary>
        public int CategoryID
        {
            get
            {
                return _categoryId;
            }
            set
            {
                _categoryId = value;
            }
        }
        public int ProductID
        {
            get
            {
                return _productId;
            }
            set
            {
                _productId = value;
            }
        }
        /// <summary>
        /// Sort value for this link alone. Comparing or ordering links is left to the caller.
        /// </summary>
        public int Sort
        {
            get
            {
                return _sort;
            }
            set
            {
                _sort = value;
            }
        }
        /// <summary>
        /// DateTime.MinValue until assigned. The caller supplies the value, since nothing here
        /// stamps the current time.
        /// </summary>
        public DateTime AddTime
        {
            get
            {
                return _addTime;
            }
            set
            {
                _addTime = value;
            }
        }
        /// <summary>
        /// Sjid closes this class like the others that carry it. It is an int defaulting to 0, with
        /// no link to any other class.
        /// </summary>
        public int Sjid
        {
            get
            {
                return _sjid;
            }
            set
            {
                _sjid = value;
            }
        }
    }
}
