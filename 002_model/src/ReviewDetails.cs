/*
 * Carries one review record as a plain property bag: each getter returns its field unchanged and
 * no setter validates input. Ints default to 0, strings to null, HideEmail to false and AddTime to
 * DateTime.MinValue. The class itself never acts on HideEmail. Email comes back the same whichever
 * way the flag is set, so any hiding must be done by the code that displays it.
 */
using System;
using System.Data.SqlClient;

namespace model
{
    public  class ReviewDetails
    {

         #region "Properties"

         private int _reviewid;
         public  int ReviewID
         {
             get { return _reviewid; }
             set { _reviewid= value; }
         }  
         /// <summary>
         /// MemberID and ProductID are bare ints with no object references behind them. A value of
         /// 0 is kept as is and not treated as missing.
         /// </summary>
         private int _memberid;
         public  int MemberID
         {
             get { return _memberid; }
             set { _memberid= value; }
         }  
         private int _status;
         public  int Status
         {
             get { return _status; }
             set { _status= value; }
         }  
         /// <summary>
         /// No range is enforced on Score; any int, including a negative one, is stored.
         /// </summary>
         private int _score;
         public  int Score
         {
             get { return _score; }
             set { _score= value; }
         }  
         private int _productid;
         public  int ProductID
         {
             get { return _productid; }
             set { _productid= value; }
         }  
         private string _username;
         public  string UserName
         {
             get { return _username; }
             set { _username= value; }
         }  
         private string _email;
         public  string Email
         {
             get { return _email; }
             set { _email= value; }
         }  
         private bool _hideemail;
         public  bool HideEmail
         {
             get { return _hideemail; }
             set { _hideemail= value; }
         }  
         private string _body;
         public  string Body
         {
             get { return _body; }
             set { _body= value; }
         }  
         /// <summary>
         /// Reply has its own field, separate from Body. Setting a reply leaves Body untouched, and
         /// either one may be null.
         /// </summary>
         private string _reply;
         public  string Reply
         {
             get { return _reply; }
             set { _reply= value; }
         }  
         private DateTime _addtime;
         public  DateTime AddTime
         {
             get { return _addtime; }
             set { _addtime= value; }
         }  
         /// <summary>
         /// IP is a plain string, so no format is checked on assignment.
         /// </summary>
         private string _ip;
         public  string IP
         {
             get { return _ip; }
             set { _ip= value; }
         }  
         private int _ispl;
         public  int Ispl
         {
             get { return _ispl; }
             set { _ispl= value; }
         }  
         private int _hid;
         public  int Hid
         {
             get { return _hid; }
             set { _hid= value; }
         }  
         private string _rjxf;
         public  string Rjxf
         {
             get { return _rjxf; }
             set { _rjxf= value; }
         }  
         private int _pjxz;
         public  int Pjxz
         {
             get { return _pjxz; }
             set { _pjxz= value; }
         }  
         /// <summary>
         /// Zhichi and Fandui are independent ints. Nothing here changes them after assignment, so
         /// any update means reading, changing and setting the value again from outside.
         /// </summary>
         private int _zhichi;
         public  int Zhichi
         {
             get { return _zhichi; }
             set { _zhichi= value; }
         }  
         private int _fandui;
         public  int Fandui
         {
             get { return _fandui; }
             set { _fandui= value; }
         }  
         private string _jbcontent;
         public  string Jbcontent
         {
             get { return _jbcontent; }
             set { _jbcontent= value; }
         }  
         /// <summary>
         /// Gid, Xid and Hid are plain ints with no link to one another. Each one defaults to 0.
         /// </summary>
         private int _gid;
         public  int Gid
         {
             get { return _gid; }
             set { _gid= value; }
         }  
         private int _xid;
         public  int Xid
         {
             get { return _xid; }
             set { _xid= value; }
         }  

         #endregion
    }
}
