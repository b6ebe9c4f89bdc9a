/*
 * CssItem holds a set of independent style strings, one per page or page block, each in its own
 * private field behind a property with a plain setter and getter. Values go in only through the
 * setters and come back out unchanged through the getters. No property reads or writes another
 * property's field, so the instance itself is the only shared state and the properties can be set
 * and read in any order. Nothing checks or trims a value, so whatever a caller stores, including
 * null or an empty string, is what a later read returns.
 */
namespace model
{
    /// <summary>
    /// One style string per page or page block. There is no declared constructor, so the compiler's
    /// parameterless one leaves every property null. A style that was never loaded reads null
    /// rather than empty.
    /// </summary>
    public class CssItem
    {
        /// <summary>
        /// The fields have no initializers and nothing loads them lazily or supplies default text,
        /// so each one reads null until its property's setter runs.
        /// </summary>
        private string _cssbulletin;
        /// <summary>
        /// _csscatnav is reached only through CssCatNav in this class, as is the case for every
        /// field here and its matching property.
        /// </summary>
        private string _csscatnav;
        //密码修改
        private string _csschangepw;
        //关于我们
        private string _csscontent;
        //密码回收
        private string _cssgetpassword;
        //留言
        private string _cssguest;
        /// <summary>
        /// _csshelp backs CssHelp and is a separate value from _cssleftHelp, which backs
        /// CssLeftHelp.
        /// </summary>
        private string _csshelp;
        //左侧购物车
        private string _cssleftCart;
        //帮助列表
        private string _cssleftHelp;
        //友情链接
        private string _cssleftlink;
        //会员中心
        private string _cssleftmemberCenter;
        /// <summary>
        /// This value is separate from _cssmemberfeedback. Setting one never updates the other.
        /// </summary>
        private string _cssleftmemberFeedback;
        //左边导航栏
        private string _cssleftnav;
        /// <summary>
        /// This value is separate from _cssnewlist. The two are set and read on their own.
        /// </summary>
        private string _cssleftnewlist;
        //行业资讯
        private string _cssleftnews;
        //关于投票
        private string _cssleftpoll;
        //友情链接
        private string _csslink;
        //友情链接申请
        private string _csslinkadd;
        //登录
        private string _csslogin;
        //会员中心
        private string _cssmember;
        //余额
        private string _cssmemberbalance;
        //资料中心
        private string _cssmembercenter;
        //修改密码
        private string _cssmemberchangepassword;
        //我的收藏
        private string _cssmemberfavorite;
        /// <summary>
        /// This value is independent of _cssleftmemberFeedback.
        /// </summary>
        private string _cssmemberfeedback;
        //修改资料
        private string _cssmemberinfo;
        //退出登录
        private string _cssmemberlogout;
        //个人订单
        private string _cssmemberorder;
        //资讯详细
        private string _cssnewdetails;
        //相关资讯
        private string _cssnewlist;
        //关于资讯栏目
        private string _cssnews;
        //推荐产品
        private string _csspcommend;
        //热点产品
        private string _csspHot;
        /// <summary>
        /// _csspnew backs CssPNew and sits beside _csspcommend and _csspHot as three separate
        /// values, so setting any one of them leaves the other two unchanged.
        /// </summary>
        private string _csspnew;
        //投票
        private string _csspoll;
        //产品详细
        private string _cssproduct;
        //产品列表
        private string _cssproductlist;
        //产品搜索
        private string _cssproductsearch;
        //新会员注册
        private string _cssregister;
        /// <summary>
        /// These last two fields use camel-case, unlike most of their neighbours.
        /// </summary>
        private string _cssSiteInfo;
        /// <summary>
        /// The two camel-case fields are reached only through the last two properties, CssSiteInfo
        /// and CssSubCatList.
        /// </summary>
        private string _cssSubCatList;

        /// <summary>
        /// Every property follows this shape: the setter stores the incoming reference with no
        /// check, and the getter hands that same reference back.
        /// </summary>
        public string CssBulletin
        {
            // In every property the setter is listed before the getter, and the order of the
            // accessors inside the pair has no effect at run time.
            set { _cssbulletin = value; }
            get { return _cssbulletin; }
        }

        public string CssCatNav
        {
            set { _csscatnav = value; }
            get { return _csscatnav; }
        }

        /// <summary>
        /// CssChangePW writes _csschangepw, while CssMemberChangePassword writes
        /// _cssmemberchangepassword, so a value stored in one never shows up in the other.
        /// </summary>
        public string CssChangePW
        {
            set { _csschangepw = value; }
            get { return _csschangepw; }
        }

        public string CssContent
        {
            set { _csscontent = value; }
            get { return _csscontent; }
        }

        public string CssGetPassword
        {
            set { _cssgetpassword = value; }
            get { return _cssgetpassword; }
        }


        public string CssGuest
        {
            set { _cssguest = value; }
            get { return _cssguest; }
        }

        public string CssHelp
        {
            set { _csshelp = value; }
            get { return _csshelp; }
        }

        /// <summary>
        /// The field behind this property keeps the camel-case spelling _cssleftCart.
        /// </summary>
        public string CssLeftCart
        {
            set { _cssleftCart = value; }
            get { return _cssleftCart; }
        }

        public string CssLeftHelp
        {
            set { _cssleftHelp = value; }
            get { return _cssleftHelp; }
        }

        /// <summary>
        /// CssLeftLink and CssLink have the same comment on their fields but are backed by
        /// _cssleftlink and _csslink, so writing one does not change the other.
        /// </summary>
        public string CssLeftLink
        {
            set { _cssleftlink = value; }
            get { return _cssleftlink; }
        }

        public string CssLeftMemberCenter
        {
            set { _cssleftmemberCenter = value; }
            get { return _cssleftmemberCenter; }
        }

        /// <summary>
        /// This property reads only _cssleftmemberFeedback, and CssMemberFeedback further down
        /// holds its own value, so each of the two has to be set separately.
        /// </summary>
        public string CssLeftMemberFeedback
        {
            set { _cssleftmemberFeedback = value; }
            get { return _cssleftmemberFeedback; }
        }

        public string CssLeftNav
        {
            set { _cssleftnav = value; }
            get { return _cssleftnav; }
        }


        /// <summary>
        /// CssLeftNewList stores into _cssleftnewlist, while CssNewList stores into _cssnewlist,
        /// and a value set through one is not seen through the other.
        /// </summary>
        public string CssLeftNewList
        {
            set { _cssleftnewlist = value; }
            get { return _cssleftnewlist; }
        }

        public string CssLeftNews
        {
            set { _cssleftnews = value; }
            get { return _cssleftnews; }
        }


        public string CssLeftPoll
        {
            set { _cssleftpoll = value; }
            get { return _cssleftpoll; }
        }

        public string CssLink
        {
            set { _csslink = value; }
            get { return _csslink; }
        }

        public string CssLinkAdd
        {
            set { _csslinkadd = value; }
            get { return _csslinkadd; }
        }

        public string CssLogin
        {
            set { _csslogin = value; }
            get { return _csslogin; }
        }

        /// <summary>
        /// CssMember is backed by _cssmember, which is distinct from _cssleftmemberCenter even
        /// though both fields have the same comment.
        /// </summary>
        public string CssMember
        {
            set { _cssmember = value; }
            get { return _cssmember; }
        }

        public string CssMemberBalance
        {
            set { _cssmemberbalance = value; }
            get { return _cssmemberbalance; }
        }

        /// <summary>
        /// CssMemberCenter uses _cssmembercenter, which is a different field from
        /// _cssleftmemberCenter behind CssLeftMemberCenter despite the similar spelling.
        /// </summary>
        public string CssMemberCenter
        {
            set { _cssmembercenter = value; }
            get { return _cssmembercenter; }
        }

        public string CssMemberChangePassword
        {
            set { _cssmemberchangepassword = value; }
            get { return _cssmemberchangepassword; }
        }


        public string CssMemberFavorite
        {
            set { _cssmemberfavorite = value; }
            get { return _cssmemberfavorite; }
        }

        /// <summary>
        /// This property and CssLeftMemberFeedback are separate, so setting this one leaves the
        /// other at whatever it held before, which is null if it was never set.
        /// </summary>
        public string CssMemberFeedback
        {
            set { _cssmemberfeedback = value; }
            get { return _cssmemberfeedback; }
        }

        public string CssMemberInfo
        {
            set { _cssmemberinfo = value; }
            get { return _cssmemberinfo; }
        }

        public string CssMemberLogout
        {
            set { _cssmemberlogout = value; }
            get { return _cssmemberlogout; }
        }

        public string CssMemberOrder
        {
            set { _cssmemberorder = value; }
            get { return _cssmemberorder; }
        }

        public string CssNewDetails
        {
            set { _cssnewdetails = value; }
            get { return _cssnewdetails; }
        }

        public string CssNewList
        {
            set { _cssnewlist = value; }
            get { return _cssnewlist; }
        }

        public string CssNews
        {
            set { _cssnews = value; }
            get { return _cssnews; }
        }

        public string CssPCommend
        {
            set { _csspcommend = value; }
            get { return _csspcommend; }
        }

        /// <summary>
        /// This property is backed by _csspHot. The capital H in the field name has to stay, or the
        /// property will no longer compile.
        /// </summary>
        public string CssPHot
        {
            set { _csspHot = value; }
            get { return _csspHot; }
        }


        /// <summary>
        /// CssPNew, CssPCommend and CssPHot each return only their own field, so a page block that
        /// reads one of them sees nothing stored in the other two.
        /// </summary>
        public string CssPNew
        {
            set { _csspnew = value; }
            get { return _csspnew; }
        }

        public string CssPoll
        {
            set { _csspoll = value; }
            get { return _csspoll; }
        }

        public string CssProduct
        {
            set { _cssproduct = value; }
            get { return _cssproduct; }
        }

        public string CssProductList
        {
            set { _cssproductlist = value; }
            get { return _cssproductlist; }
        }

        public string CssProductSearch
        {
            set { _cssproductsearch = value; }
            get { return _cssproductsearch; }
        }

        public string CssRegister
        {
            set { _cssregister = value; }
            get { return _cssregister; }
        }

        /// <summary>
        /// CssSiteInfo goes through _cssSiteInfo, keeping the field's camel-case spelling, and a
        /// rename of the field has to be matched in both accessors.
        /// </summary>
        public string CssSiteInfo
        {
            set { _cssSiteInfo = value; }
            get { return _cssSiteInfo; }
        }

        /// <summary>
        /// No property takes a lock, so when one instance is shared between threads a read racing a
        /// write returns either the old reference or the new one.
        /// </summary>
        public string CssSubCatList
        {
            set { _cssSubCatList = value; }
            get { return _cssSubCatList; }
        }
    }
}
