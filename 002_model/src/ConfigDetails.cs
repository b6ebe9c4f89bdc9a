/*
 * Holds one record of site-wide settings as a flat set of private fields. Each field is exposed
 * through a public get/set property that stores and returns the value unchanged. No property
 * validates, trims or converts its input, and no property reads or writes any field but its own,
 * so properties can be set in any order. A new instance has null in every string field and the
 * type default in every other field: 0 for int and decimal, false for bool. Nothing in the class
 * loads or saves these values.
 */
using System;

namespace model
{
    public class ConfigDetails
    {
        /// <summary>
        /// Record key; it stays 0 until ConfigID is set, because the constructor assigns nothing.
        /// </summary>
        private int _configid;

        /// <summary>
        /// The explicit null initializers here give the same value the runtime would assign anyway,
        /// so removing them changes no behaviour.
        /// </summary>
        private string _address = null;
        private string _sitelogo = null;
        private string _sitetitle = null;
        private string _metadescription = null;
        private string _metakeywords = null;
        private string _copyright = null;

        /// <summary>
        /// Mail settings for sending. The port is kept as a string, so this class enforces no
        /// numeric range on it.
        /// </summary>
        private string _smtpserver = null;
        private string _smtpaccount = null;
        private string _smtppassword = null;
        private string _smtpmailbox = null;      
        private string _sitename = null;
        /// <summary>
        /// This field has no initializer but still starts as null, like the fields above that set
        /// null explicitly.
        /// </summary>
        private string _smtpport;
        private Boolean _smtpvalidate;
        private string _smtpcode;


        /// <summary>
        /// Held only as a string. Nothing here applies this format to a date or checks that it is a
        /// valid format.
        /// </summary>
        private string _dateformat = null;
        private int _markunit;
        private bool _shopstop;
        private string _shopstopwords;

        /// <summary>
        /// The cache switch and the cache duration are independent fields. For example, UseCache
        /// can read true while CacheTime still reads 0.
        /// </summary>
        private bool _usecache;
        private int _cachetime;

        private bool _linkallowapply;
        private string _siteurl;
        private int _linklogowidth;
        private int _linklogoheight;

        /// <summary>
        /// The allowed upload types are held as one string and the size limit as an int. This class
        /// fixes no unit for the limit and does not compare any file against it.
        /// </summary>
        private string _uploadtype;
        private int _maxfilesize;

        private int _productpagesize;

        /// <summary>
        /// Item counts for the index page, all int. Each reads 0 until it is set.
        /// </summary>
        private int _bulletinsizeinindex;
        private int _newproductsizeinindex;
        private int _hotproductsizeinindex;
        private int _commendproductsizeinindex;
        private int _discountproductsizeinindex;

        private string _companyname;
        private string _language;

        private string _templatefolder;

        private string _statstoolname;
        private string _statscode;
        private string _statsloginurl;

        private string _defaultheadad;

        private int _storagealert;

        private string _ordernumberrule;

        /// <summary>
        /// AliPaySettings and Settings each hold a whole block of settings in a single string. Any
        /// structure inside that string must be parsed by the code that reads it.
        /// </summary>
        private string _alipaysettings;

        private string _settings;

        private string _linkman;

        private string _html;

        private string _scode;

        private string _phonemessage;

        /// <summary>
        /// The enable flag and the code below are separate fields, and neither setter touches the
        /// other.
        /// </summary>
        private Boolean _ukeyEnabled;

        private string _ukeycode;

        private string _watermarkText;

        private string _phone;
        private string _mobile;
        private string _email;
        private string _postalcode;

        /// <summary>
        /// From here down the fields mix string, int, bool and decimal types. The class applies no
        /// extra rule to any of them beyond its C# type.
        /// </summary>
        private string _tc;

        private string _maxtc;

        private string _imginfo;
        private int _ls;
        private Boolean _dateshow;
        private int _zs;

        private string _topictemp;

        private int _ishyck;

        private int _istgjf;

        private string _serial;

        private int _dljf;
        private string _dltc;

        private string _dztc;

        private string _googlekey;

        /// <summary>
        /// Decimal keeps base-10 amounts exact. For example, 0.1 is stored as 0.1 rather than as a
        /// binary approximation.
        /// </summary>
        private decimal _yddjq;

        private string _cityname;

        private int _piccore;

        private int _yajhs;

        private int _dxto;

        private string _tg;

        private int _swj;
        private int _xwj;

        private int _dxyz;

        /// <summary>
        /// AliPayOpen and AliPayButtonImage are stored independently. Turning the flag off leaves
        /// the image path as it was.
        /// </summary>
        private bool _alipayOpen;
        private string _alipayButtonImage;

        /// <summary>
        /// These Is… members are int, not bool, so they can hold any integer, including negative
        /// numbers. Nothing here limits them to 0 and 1.
        /// </summary>
        private int _iskf;
        private int _isfs;
        private int _iszsh;
        private int _ispsh;
        private int _iszjf;
        /// <summary>
        /// Decimal amounts paired with the int fields around them. Each starts at 0m.
        /// </summary>
        private decimal _iszdjq;

        private int _ispjf;
        private decimal _ispdjq;

        private int _istjf;
        private decimal _istdjq;

        private int _ishs;
        private int _istsh;

        private string _path;

        /// <summary>
        /// The constructor body is empty, so every field keeps the default given by its initializer
        /// or its type.
        /// </summary>
        public ConfigDetails()
        { }

        /// <summary>
        /// These compact one-line properties wrap the int and decimal fields declared just above
        /// the constructor. Each one is a direct pass-through with no side effects.
        /// </summary>
        public int Iskf { get { return _iskf; } set { _iskf = value; } }
        public int Isfs { get { return _isfs; } set { _isfs = value; } }
        public int Iszsh { get { return _iszsh; } set { _iszsh = value; } }
        public int Ispsh { get { return _ispsh; } set { _ispsh = value; } }
        public int Iszjf { get { return _iszjf; } set { _iszjf = value; } }
        public decimal Iszdjq { get { return _iszdjq; } set { _iszdjq = value; } }

        public int Ispjf { get { return _ispjf; } set { _ispjf = value; } }
        public decimal Ispdjq { get { return _ispdjq; } set { _ispdjq = value; } }

        public int Istjf { get { return _istjf; } set { _istjf = value; } }
        public decimal Istdjq { get { return _istdjq; } set { _istdjq = value; } }

        public int Ishs { get { return _ishs; } set { _ishs = value; } }
        public int Istsh { get { return _istsh; } set { _istsh = value; } }

        /// <summary>
        /// 支付宝开启
        /// </summary>
        public bool AliPayOpen
        {
            set { _alipayOpen = value; }
            get { return _alipayOpen; }
        }

        public string AliPayButtonImage
        {
            set { _alipayButtonImage = value; }
            get { return _alipayButtonImage; }
        }

        /// <summary>
        /// Path
        /// </summary>
        public string Path
        {
            set { _path = value; }
            get { return _path; }
        }

        /// <summary>
        /// Pass-through for the record key. Assigning a duplicate or negative ID is not rejected
        /// here.
        /// </summary>
        public int ConfigID
        {
            set { _configid = value; }
            get { return _configid; }
        }

        public string Address
        {
            set { _address = value; }
            get { return _address; }
        }



        public string SiteLogo
        {
            set { _sitelogo = value; }
            get { return _sitelogo; }
        }

        public string SiteTitle
        {
            set { _sitetitle = value; }
            get { return _sitetitle; }
        }


        public string MetaDescription
        {
            set { _metadescription = value; }
            get { return _metadescription; }
        }

        public string MetaKeywords
        {
            set { _metakeywords = value; }
            get { return _metakeywords; }
        }

        public string Copyright
        {
            set { _copyright = value; }
            get { return _copyright; }
        }

        public string SmtpServer
        {
            set { _smtpserver = value; }
            get { return _smtpserver; }
        }

        public string SmtpAccount
        {
            set { _smtpaccount = value; }
            get { return _smtpaccount; }
        }

        public string SmtpPassword
        {
            set { _smtppassword = value; }
            get { return _smtppassword; }
        }

        public string SmtpMailbox
        {
            set { _smtpmailbox = value; }
            get { return _smtpmailbox; }
        }

        public string SiteName
        {
            set { _sitename = value; }
            get { return _sitename; }
        }

        /// <summary>
        /// Returns the port as text. A caller that needs a number must parse it, and a null or
        /// non-numeric value passes through unchanged.
        /// </summary>
        public string SmtpPort
        {
            set { _smtpport = value; }
            get { return _smtpport; }
        }


        /// <summary>
        /// When false (the default), no other SMTP property changes; the flag is only stored.
        /// </summary>
        public Boolean SmtpValidate
        {
            set { _smtpvalidate = value; }
            get { return _smtpvalidate; }
        }

        public string SmtpCode
        {
            set { _smtpcode = value; }
            get { return _smtpcode; }
        }



        public string DateFormat
        {
            set { _dateformat = value; }
            get { return _dateformat; }
        }

        public int MarkUnit
        {
            set { _markunit = value; }
            get { return _markunit; }
        }

        /// <summary>
        /// ShopStop and ShopStopWords do not affect each other. Setting words does not turn the
        /// stop on, and clearing the stop keeps the words.
        /// </summary>
        public bool ShopStop
        {
            set { _shopstop = value; }
            get { return _shopstop; }
        }

        public string ShopStopWords
        {
            set { _shopstopwords = value; }
            get { return _shopstopwords; }
        }

        public bool UseCache
        {
            set { _usecache = value; }
            get { return _usecache; }
        }

        /// <summary>
        /// The value is stored exactly as given. Setting 30 reads back 30, and a negative value is
        /// kept as well.
        /// </summary>
        public int CacheTime
        {
            set { _cachetime = value; }
            get { return _cachetime; }
        }

        public bool LinkAllowApply
        {
            set { _linkallowapply = value; }
            get { return _linkallowapply; }
        }

        public string SiteUrl
        {
            set { _siteurl = value; }
            get { return _siteurl; }
        }

        /// <summary>
        /// Width and height are set separately. If neither is set, both read 0.
        /// </summary>
        public int LinkLogoWidth
        {
            set { _linklogowidth = value; }
            get { return _linklogowidth; }
        }

        public int LinkLogoHeight
        {
            set { _linklogoheight = value; }
            get { return _linklogoheight; }
        }

        public string UploadType
        {
            set { _uploadtype = value; }
            get { return _uploadtype; }
        }

        public int MaxFileSize
        {
            set { _maxfilesize = value; }
            get { return _maxfilesize; }
        }

        /// <summary>
        /// Reads 0 until it is set. This class supplies no fallback page size.
        /// </summary>
        public int ProductPageSize
        {
            set { _productpagesize = value; }
            get { return _productpagesize; }
        }

        public int BulletinSizeInIndex
        {
            set { _bulletinsizeinindex = value; }
            get { return _bulletinsizeinindex; }
        }

        public int NewProductSizeInIndex
        {
            set { _newproductsizeinindex = value; }
            get { return _newproductsizeinindex; }
        }

        public int HotProductSizeInIndex
        {
            set { _hotproductsizeinindex = value; }
            get { return _hotproductsizeinindex; }
        }

        public int CommendProductSizeInIndex
        {
            set { _commendproductsizeinindex = value; }
            get { return _commendproductsizeinindex; }
        }

        public int DiscountProductSizeInIndex
        {
            set { _discountproductsizeinindex = value; }
            get { return _discountproductsizeinindex; }
        }


        public string CompanyName
        {
            set { _companyname = value; }
            get { return _companyname; }
        }

        public string Language
        {
            set { _language = value; }
            get { return _language; }
        }


        public string TemplateFolder
        {
            set { _templatefolder = value; }
            get { return _templatefolder; }
        }

        public string StatsToolName
        {
            set { _statstoolname = value; }
            get { return _statstoolname; }
        }

        public string StatsCode
        {
            set { _statscode = value; }
            get { return _statscode; }
        }

        public string StatsLoginUrl
        {
            set { _statsloginurl = value; }
            get { return _statsloginurl; }
        }

        /// <summary>
        /// 信息系统顶部默认广告
        /// </summary>
        public string DefaultHeadAD
        {
            set { _defaultheadad = value; }
            get { return _defaultheadad; }
        }

        /// <summary>
        /// 存储预警值，响应存储容量变化提示
        /// </summary>
        public int StorageAlert
        {
            set { _storagealert = value; }
            get { return _storagealert; }
        }

        public string OrderNumberRule
        {
            set { _ordernumberrule = value; }
            get { return _ordernumberrule; }
        }

        public string AliPaySettings
        {
            set { _alipaysettings = value; }
            get { return _alipaysettings; }
        }

        public string Settings
        {
            set { _settings = value; }
            get { return _settings; }
        }

        public string Linkman
        {
            set { _linkman = value; }
            get { return _linkman; }
        }


        /// <summary>
        /// Lowercase property name wrapping _html. Member access must match this exact case.
        /// </summary>
        public string html
        {
            set { _html = value; }
            get { return _html; }
        }


        public string SCode
        {
            set { _scode = value; }
            get { return _scode; }
        }

        public string PhoneMessage
        {
            set { _phonemessage = value; }
            get { return _phonemessage; }
        }


        /// <summary>
        /// The property name starts with a lowercase u, unlike UKeyCode below, and code must use
        /// that exact spelling.
        /// </summary>
        public Boolean uKeyEnabled
        {
            set { _ukeyEnabled = value; }
            get { return _ukeyEnabled; }
        }

        public string UKeyCode
        {
            set { _ukeycode = value; }
            get { return _ukeycode; }
        }

        public string WatermarkText
        {
            set { _watermarkText = value; }
            get { return _watermarkText; }
        }

        public string Phone
        {
            set { _phone = value; }
            get { return _phone; }
        }
        public string Mobile
        {
            set { _mobile = value; }
            get { return _mobile; }
        }
        public string Email
        {
            set { _email = value; }
            get { return _email; }
        }
        public string Postalcode
        {
            set { _postalcode = value; }
            get { return _postalcode; }
        }


        /// <summary>
        /// The string members here (Tc, Maxtc, Imginfo) start as null. They are stored without any
        /// length or format check.
        /// </summary>
        public string Tc
        {
            set { _tc = value; }
            get { return _tc; }
        }

        public string Maxtc
        {
            set { _maxtc = value; }
            get { return _maxtc; }
        }

        public string Imginfo
        {
            set { _imginfo = value; }
            get { return _imginfo; }
        }

        /// <summary>
        /// Ls and Zs are int and start at 0; Dateshow is bool and starts false.
        /// </summary>
        public int Ls
        {
            set { _ls = value; }
            get { return _ls; }
        }

        public Boolean Dateshow
        {
            set { _dateshow = value; }
            get { return _dateshow; }
        }

        public int Zs
        {
            set { _zs = value; }
            get { return _zs; }
        }


        public string Topictemp
        {
            set { _topictemp = value; }
            get { return _topictemp; }
        }





        public int Ishyck
        {
            set { _ishyck = value; }
            get { return _ishyck; }
        }

        public int Istgjf
        {
            set { _istgjf = value; }
            get { return _istgjf; }
        }


        public string Serial
        {
            set { _serial = value; }
            get { return _serial; }
        }

        public int Dljf
        {
            set { _dljf = value; }
            get { return _dljf; }
        }
        public string Dltc
        {
            set { _dltc = value; }
            get { return _dltc; }
        }

        public string Dztc
        {
            set { _dztc = value; }
            get { return _dztc; }
        }

        public string GoogleKey
        {
            set { _googlekey = value; }
            get { return _googlekey; }
        }

        /// <summary>
        /// Decimal pass-through that starts at 0m. Negative values are not rejected.
        /// </summary>
        public decimal Yddjq
        {
            set { _yddjq = value; }
            get { return _yddjq; }
        }


        public string Cityname
        {
            set { _cityname = value; }
            get { return _cityname; }
        }

        public int Piccore
        {
            set { _piccore = value; }
            get { return _piccore; }
        }

        public int Yajhs
        {
            set { _yajhs = value; }
            get { return _yajhs; }
        }

        public int Dxto
        {
            set { _dxto = value; }
            get { return _dxto; }
        }


        public string Tg
        {
            set { _tg = value; }
            get { return _tg; }
        }


        /// <summary>
        /// Swj and Xwj are separate int fields with no check that ties one to the other.
        /// </summary>
        public int Swj
        {
            set { _swj = value; }
            get { return _swj; }
        }

        public int Xwj
        {
            set { _xwj = value; }
            get { return _xwj; }
        }


        public int Dxyz
        {
            set { _dxyz = value; }
            get { return _dxyz; }
        }
    }
}
