/*
 * Carries one product's values as a plain property bag. Each getter returns its private field and
 * each setter overwrites it, with no checks, conversions or links between properties. Ints,
 * decimals and booleans start at 0 and false, AddTime starts at DateTime.MinValue, and strings and
 * CustomFieldValues start null. As a result, a reader cannot tell an unset value from a real zero
 * or false. Startdate and Enddate are strings while AddTime is a DateTime, so comparing them means
 * parsing the string side first.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace model
{
    public  class ProductDetails
    {

         #region "Properties"

         /// <summary>
         /// Nothing here marks an instance as new or stored; ProductID simply stays 0 until
         /// assigned.
         /// </summary>
         private int _productid;
         public  int ProductID
         {
             get { return _productid; }
             set { _productid= value; }
         }  
         /// <summary>
         /// MemberPrice and MarketPrice are independent decimals, and no rule keeps one below the
         /// other. A difference such as MarketPrice − MemberPrice = 120.00 − 99.50 = 20.50 turns
         /// negative if callers set them the other way round. Decimal keeps such money arithmetic
         /// exact.
         /// </summary>
         private decimal _memberprice;
         public  decimal MemberPrice
         {
             get { return _memberprice; }
             set { _memberprice= value; }
         }  
         private int _score;
         public  int Score
         {
             get { return _score; }
             set { _score= value; }
         }  
         private string _thumbnailimg;
         public  string ThumbnailImg
         {
             get { return _thumbnailimg; }
             set { _thumbnailimg= value; }
         }  
         private string _productimg;
         public  string ProductImg
         {
             get { return _productimg; }
             set { _productimg= value; }
         }  
         private string _description;
         public  string Description
         {
             get { return _description; }
             set { _description= value; }
         }  
         /// <summary>
         /// Storage, MiniNum and Min are plain ints with no range check. Negative values are stored
         /// as given, and nothing ties one of them to another.
         /// </summary>
         private int _storage;
         public  int Storage
         {
             get { return _storage; }
             set { _storage= value; }
         }  
         private int _mininum;
         public  int MiniNum
         {
             get { return _mininum; }
             set { _mininum= value; }
         }  
         /// <summary>
         /// IsForSale, IsCommend, IsHot, IsSpecialOffer, IsVirtual, CanReview and IsDiscount are
         /// separate booleans. Setting one never changes another, and all start false.
         /// </summary>
         private bool _isforsale;
         public  bool IsForSale
         {
             get { return _isforsale; }
             set { _isforsale= value; }
         }  
         private bool _iscommend;
         public  bool IsCommend
         {
             get { return _iscommend; }
             set { _iscommend= value; }
         }  
         private bool _ishot;
         public  bool IsHot
         {
             get { return _ishot; }
             set { _ishot= value; }
         }  
         private string _name;
         public  string Name
         {
             get { return _name; }
             set { _name= value; }
         }  
         private bool _isspecialoffer;
         public  bool IsSpecialOffer
         {
             get { return _isspecialoffer; }
             set { _isspecialoffer= value; }
         }  
         /// <summary>
         /// A new instance reports DateTime.MinValue here until a time is assigned. Code that sorts
         /// or filters by AddTime sees such unset entries as the earliest.
         /// </summary>
         private DateTime _addtime;
         public  DateTime AddTime
         {
             get { return _addtime; }
             set { _addtime= value; }
         }  
         /// <summary>
         /// Status and Sort accept any int. No set of allowed values is enforced here.
         /// </summary>
         private int _status;
         public  int Status
         {
             get { return _status; }
             set { _status= value; }
         }  
         private int _sort;
         public  int Sort
         {
             get { return _sort; }
             set { _sort= value; }
         }  
         private bool _isvirtual;
         public  bool IsVirtual
         {
             get { return _isvirtual; }
             set { _isvirtual= value; }
         }  
         private bool _canreview;
         public  bool CanReview
         {
             get { return _canreview; }
             set { _canreview= value; }
         }  
         private bool _isdiscount;
         public  bool IsDiscount
         {
             get { return _isdiscount; }
             set { _isdiscount= value; }
         }  
         /// <summary>
         /// RelatedProductIDs, RelatedImgs and ZrelatedImgs are single strings. Any splitting into
         /// separate entries happens outside this class, and null must be handled by that code.
         /// </summary>
         private string _relatedproductids;
         public  string RelatedProductIDs
         {
             get { return _relatedproductids; }
             set { _relatedproductids= value; }
         }  
         private string _relatedimgs;
         public  string RelatedImgs
         {
             get { return _relatedimgs; }
             set { _relatedimgs= value; }
         }  
         private int _hits;
         public  int Hits
         {
             get { return _hits; }
             set { _hits= value; }
         }  
         private string _productno;
         public  string ProductNo
         {
             get { return _productno; }
             set { _productno= value; }
         }  
         private int _min;
         public  int Min
         {
             get { return _min; }
             set { _min= value; }
         }  
         private string _brand;
         public  string Brand
         {
             get { return _brand; }
             set { _brand= value; }
         }  
         /// <summary>
         /// The setter stores the DataTable reference it is given, not a copy. Rows added or
         /// changed through the caller's table therefore show up here, and changes made here show
         /// up there. The value starts null, so readers must check before touching its Rows.
         /// </summary>
         private DataTable _customfieldvalues;
         public  DataTable CustomFieldValues
         {
             get { return _customfieldvalues; }
             set{ _customfieldvalues = value;}
         }
         private string _shortdesc;
         public  string ShortDesc
         {
             get { return _shortdesc; }
             set { _shortdesc= value; }
         }  
         private string _unit;
         public  string Unit
         {
             get { return _unit; }
             set { _unit= value; }
         }  
         /// <summary>
         /// Weight is a decimal with no unit conversion or lower bound applied here.
         /// </summary>
         private decimal _weight;
         public  decimal Weight
         {
             get { return _weight; }
             set { _weight= value; }
         }  
         private decimal _marketprice;
         public  decimal MarketPrice
         {
             get { return _marketprice; }
             set { _marketprice= value; }
         }  
         private string _title;
         public  string Title
         {
             get { return _title; }
             set { _title= value; }
         }  
         private string _keywords;
         public  string Keywords
         {
             get { return _keywords; }
             set { _keywords= value; }
         }  
         private string _jieshao;
         public  string Jieshao
         {
             get { return _jieshao; }
             set { _jieshao= value; }
         }  
         private string _news;
         public  string News
         {
             get { return _news; }
             set { _news= value; }
         }  
         private string _pj;
         public  string Pj
         {
             get { return _pj; }
             set { _pj= value; }
         }  
         private string _protype;
         public  string Protype
         {
             get { return _protype; }
             set { _protype= value; }
         }  
         /// <summary>
         /// Startdate and Enddate are held as text. No check ensures they parse, or that Enddate
         /// falls after Startdate.
         /// </summary>
         private string _startdate;
         public  string Startdate
         {
             get { return _startdate; }
             set { _startdate= value; }
         }  
         private string _enddate;
         public  string Enddate
         {
             get { return _enddate; }
             set { _enddate= value; }
         }  
         private string _alinum;
         public  string Alinum
         {
             get { return _alinum; }
             set { _alinum= value; }
         }  
         private string _kbpro;
         public  string Kbpro
         {
             get { return _kbpro; }
             set { _kbpro= value; }
         }  
         private string _thumbnailimgc;
         public  string Thumbnailimgc
         {
             get { return _thumbnailimgc; }
             set { _thumbnailimgc= value; }
         }  
         /// <summary>
         /// Yhq and Yxsl are decimals while Yxdjq is an int. Putting a fractional decimal into
         /// Yxdjq needs an explicit cast that truncates; for example, (int)2.7m gives 2.
         /// </summary>
         private decimal _yhq;
         public  decimal Yhq
         {
             get { return _yhq; }
             set { _yhq= value; }
         }  
         private string _zrelatedimgs;
         public  string ZrelatedImgs
         {
             get { return _zrelatedimgs; }
             set { _zrelatedimgs= value; }
         }  
         private string _spcs;
         public  string Spcs
         {
             get { return _spcs; }
             set { _spcs= value; }
         }  
         private string _bzqd;
         public  string Bzqd
         {
             get { return _bzqd; }
             set { _bzqd= value; }
         }  
         private string _zengs;
         public  string Zengs
         {
             get { return _zengs; }
             set { _zengs= value; }
         }  
         private int _yxdjq;
         public  int Yxdjq
         {
             get { return _yxdjq; }
             set { _yxdjq= value; }
         }  
         private decimal _yxsl;
         public  decimal Yxsl
         {
             get { return _yxsl; }
             set { _yxsl= value; }
         }  
         private string _xqpro;
         public  string Xqpro
         {
             get { return _xqpro; }
             set { _xqpro= value; }
         }  
         private string _gmpro;
         public  string Gmpro
         {
             get { return _gmpro; }
             set { _gmpro= value; }
         }  
         /// <summary>
         /// Sjid defaults to 0 like the other ints and is stored without any lookup.
         /// </summary>
         private int _sjid;
         public  int Sjid
         {
             get { return _sjid; }
             set { _sjid= value; }
         }  
         /// <summary>
         /// Isyf is an int rather than a bool, so any integer is accepted and kept.
         /// </summary>
         private int _isyf;
         public  int Isyf
         {
             get { return _isyf; }
             set { _isyf= value; }
         }  

         #endregion
    }
}
