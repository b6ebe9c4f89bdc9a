/*
 * Holds a flat set of independent string values, one per public property, each kept in its own
 * private field and handed back unchanged by its getter. No property reads or writes another,
 * there is no explicit constructor, and no setter checks its input. A new instance therefore has
 * every value null until a caller assigns it, and null or empty strings are kept exactly as given.
 * The order of assignment never matters, and each property can be read or set on its own.
 */
using System.Data.SqlClient;

namespace model
{
    /// <summary>
    /// Only the implicit parameterless constructor exists, so values arrive through property
    /// assignment or an object initializer, never through a constructor argument.
    /// </summary>
    public  class PicItem
    {

         #region "Properties"

         /// <summary>
         /// Every backing field follows one pattern: a leading underscore plus the property name in
         /// lower case. Getter and setter touch only that field, so renaming a property while
         /// keeping the pattern means renaming its field as well.
         /// </summary>
         private string _picbulletin;
         public  string PicBulletin
         {
             get { return _picbulletin; }
             set { _picbulletin= value; }
         }  
         /// <summary>
         /// PicCartChange, PicCartClear, PicCartContinue and PicCartNext are separate fields.
         /// Setting one leaves the others null, so a caller that needs all of them must assign each
         /// one.
         /// </summary>
         private string _piccartchange;
         public  string PicCartChange
         {
             get { return _piccartchange; }
             set { _piccartchange= value; }
         }  
         private string _piccartclear;
         public  string PicCartClear
         {
             get { return _piccartclear; }
             set { _piccartclear= value; }
         }  
         private string _piccartcontinue;
         public  string PicCartContinue
         {
             get { return _piccartcontinue; }
             set { _piccartcontinue= value; }
         }  
         private string _piccartnext;
         public  string PicCartNext
         {
             get { return _piccartnext; }
             set { _piccartnext= value; }
         }  
         /// <summary>
         /// PicCatClose and PicCatOpen are stored apart and never derived from each other. Code
         /// that expects one to be set whenever the other is must assign both.
         /// </summary>
         private string _piccatclose;
         public  string PicCatClose
         {
             get { return _piccatclose; }
             set { _piccatclose= value; }
         }  
         /// <summary>
         /// PicCatNav, PicLeftNav and PicNavSeparator are three distinct values. Assigning any one
         /// of them has no effect on the other two.
         /// </summary>
         private string _piccatnav;
         public  string PicCatNav
         {
             get { return _piccatnav; }
             set { _piccatnav= value; }
         }  
         private string _piccatopen;
         public  string PicCatOpen
         {
             get { return _piccatopen; }
             set { _piccatopen= value; }
         }  
         /// <summary>
         /// PicChangePW and PicMemberChangePassword are different fields with different names.
         /// Writing one does not update the other, so code reading the wrong one sees null or a
         /// stale value.
         /// </summary>
         private string _picchangepw;
         public  string PicChangePW
         {
             get { return _picchangepw; }
             set { _picchangepw= value; }
         }  
         private string _piccontent;
         public  string PicContent
         {
             get { return _piccontent; }
             set { _piccontent= value; }
         }  
         private string _picgetpassword;
         public  string PicGetPassword
         {
             get { return _picgetpassword; }
             set { _picgetpassword= value; }
         }  
         private string _picguest;
         public  string PicGuest
         {
             get { return _picguest; }
             set { _picguest= value; }
         }  
         /// <summary>
         /// PicHelp, PicHelpOpen, PicHelpClose and PicLeftHelp are all independent. Nothing here
         /// falls back from one to another when a value is missing.
         /// </summary>
         private string _pichelp;
         public  string PicHelp
         {
             get { return _pichelp; }
             set { _pichelp= value; }
         }  
         private string _pichelpclose;
         public  string PicHelpClose
         {
             get { return _pichelpclose; }
             set { _pichelpclose= value; }
         }  
         private string _pichelpopen;
         public  string PicHelpOpen
         {
             get { return _pichelpopen; }
             set { _pichelpopen= value; }
         }  
         /// <summary>
         /// PicLeftCart is not tied to any of the PicCart values above. It stays null unless set
         /// directly.
         /// </summary>
         private string _picleftcart;
         public  string PicLeftCart
         {
             get { return _picleftcart; }
             set { _picleftcart= value; }
         }  
         private string _piclefthelp;
         public  string PicLeftHelp
         {
             get { return _piclefthelp; }
             set { _piclefthelp= value; }
         }  
         private string _picleftlink;
         public  string PicLeftLink
         {
             get { return _picleftlink; }
             set { _picleftlink= value; }
         }  
         /// <summary>
         /// PicLeftMemberCenter and PicLeftMemberFeedback are separate from PicMemberCenter and
         /// PicMemberFeedback further down. Each of the four pairs with nothing and copies nothing.
         /// </summary>
         private string _picleftmembercenter;
         public  string PicLeftMemberCenter
         {
             get { return _picleftmembercenter; }
             set { _picleftmembercenter= value; }
         }  
         private string _picleftmemberfeedback;
         public  string PicLeftMemberFeedback
         {
             get { return _picleftmemberfeedback; }
             set { _picleftmemberfeedback= value; }
         }  
         private string _picleftnav;
         public  string PicLeftNav
         {
             get { return _picleftnav; }
             set { _picleftnav= value; }
         }  
         /// <summary>
         /// PicLeftNewList and PicLeftNews do not share storage with PicNewList and PicNews.
         /// Setting the plain form leaves the Left form null, and the reverse also holds.
         /// </summary>
         private string _picleftnewlist;
         public  string PicLeftNewList
         {
             get { return _picleftnewlist; }
             set { _picleftnewlist= value; }
         }  
         private string _picleftnews;
         public  string PicLeftNews
         {
             get { return _picleftnews; }
             set { _picleftnews= value; }
         }  
         /// <summary>
         /// PicLeftPoll and PicPoll are likewise independent; neither getter reads the other.
         /// </summary>
         private string _picleftpoll;
         public  string PicLeftPoll
         {
             get { return _picleftpoll; }
             set { _picleftpoll= value; }
         }  
         /// <summary>
         /// PicLink, PicLinkAdd and PicLeftLink each have their own field. A caller that fills only
         /// PicLink still gets null from the other two.
         /// </summary>
         private string _piclink;
         public  string PicLink
         {
             get { return _piclink; }
             set { _piclink= value; }
         }  
         private string _piclinkadd;
         public  string PicLinkAdd
         {
             get { return _piclinkadd; }
             set { _piclinkadd= value; }
         }  
         private string _piclogin;
         public  string PicLogin
         {
             get { return _piclogin; }
             set { _piclogin= value; }
         }  
         /// <summary>
         /// The PicMember values each hold one string and share nothing. They include PicMember,
         /// PicMemberBalance, PicMemberCenter, PicMemberChangePassword, PicMemberFavorite,
         /// PicMemberFeedback, PicMemberInfo, PicMemberLogout and PicMemberOrder, and setting one
         /// never fills another.
         /// </summary>
         private string _picmember;
         public  string PicMember
         {
             get { return _picmember; }
             set { _picmember= value; }
         }  
         private string _picmemberbalance;
         public  string PicMemberBalance
         {
             get { return _picmemberbalance; }
             set { _picmemberbalance= value; }
         }  
         private string _picmembercenter;
         public  string PicMemberCenter
         {
             get { return _picmembercenter; }
             set { _picmembercenter= value; }
         }  
         private string _picmemberchangepassword;
         public  string PicMemberChangePassword
         {
             get { return _picmemberchangepassword; }
             set { _picmemberchangepassword= value; }
         }  
         private string _picmemberfavorite;
         public  string PicMemberFavorite
         {
             get { return _picmemberfavorite; }
             set { _picmemberfavorite= value; }
         }  
         private string _picmemberfeedback;
         public  string PicMemberFeedback
         {
             get { return _picmemberfeedback; }
             set { _picmemberfeedback= value; }
         }  
         private string _picmemberinfo;
         public  string PicMemberInfo
         {
             get { return _picmemberinfo; }
             set { _picmemberinfo= value; }
         }  
         private string _picmemberlogout;
         public  string PicMemberLogout
         {
             get { return _picmemberlogout; }
             set { _picmemberlogout= value; }
         }  
         private string _picmemberorder;
         public  string PicMemberOrder
         {
             get { return _picmemberorder; }
             set { _picmemberorder= value; }
         }  
         private string _picnavseparator;
         public  string PicNavSeparator
         {
             get { return _picnavseparator; }
             set { _picnavseparator= value; }
         }  
         private string _picnewdetails;
         public  string PicNewDetails
         {
             get { return _picnewdetails; }
             set { _picnewdetails= value; }
         }  
         private string _picnewlist;
         public  string PicNewList
         {
             get { return _picnewlist; }
             set { _picnewlist= value; }
         }  
         private string _picnews;
         public  string PicNews
         {
             get { return _picnews; }
             set { _picnews= value; }
         }  
         /// <summary>
         /// PicPCommend, PicPHot and PicPNew are plain strings. They are not linked to any product
         /// values elsewhere in the model.
         /// </summary>
         private string _picpcommend;
         public  string PicPCommend
         {
             get { return _picpcommend; }
             set { _picpcommend= value; }
         }  
         private string _picphot;
         public  string PicPHot
         {
             get { return _picphot; }
             set { _picphot= value; }
         }  
         private string _picpnew;
         public  string PicPNew
         {
             get { return _picpnew; }
             set { _picpnew= value; }
         }  
         private string _picpoll;
         public  string PicPoll
         {
             get { return _picpoll; }
             set { _picpoll= value; }
         }  
         /// <summary>
         /// PicProduct, PicProductList and PicProductSearch are independent, and an empty string
         /// assigned to any of them is kept rather than treated as unset.
         /// </summary>
         private string _picproduct;
         public  string PicProduct
         {
             get { return _picproduct; }
             set { _picproduct= value; }
         }  
         private string _picproductlist;
         public  string PicProductList
         {
             get { return _picproductlist; }
             set { _picproductlist= value; }
         }  
         private string _picproductsearch;
         public  string PicProductSearch
         {
             get { return _picproductsearch; }
             set { _picproductsearch= value; }
         }  
         private string _picregister;
         public  string PicRegister
         {
             get { return _picregister; }
             set { _picregister= value; }
         }  
         private string _picsiteinfo;
         public  string PicSiteInfo
         {
             get { return _picsiteinfo; }
             set { _picsiteinfo= value; }
         }  
         /// <summary>
         /// PicSubCatList is the last of the values and follows the same pattern: the getter
         /// returns the stored string as is, and the default is null.
         /// </summary>
         private string _picsubcatlist;
         public  string PicSubCatList
         {
             get { return _picsubcatlist; }
             set { _picsubcatlist= value; }
         }  

         #endregion
    }
}
