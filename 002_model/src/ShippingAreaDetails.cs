/*
 * Carries one area entry as plain properties with no logic. The position values ParentID, Depth,
 * ParentPath and ChildIDs are each set separately and are never computed or cross-checked here.
 * Keeping them consistent, for example when ParentID changes, is therefore up to whoever assigns
 * them. Ints start at 0 and strings at null.
 */
using System.Data.SqlClient;

namespace model
{
    public  class ShippingAreaDetails
    {

         #region "Properties"

         private int _shippingareaid;
         public  int ShippingAreaID
         {
             get { return _shippingareaid; }
             set { _shippingareaid= value; }
         }  
         private string _name;
         public  string Name
         {
             get { return _name; }
             set { _name= value; }
         }  
         private string _code;
         public  string Code
         {
             get { return _code; }
             set { _code= value; }
         }  
         private int _parentid;
         public  int ParentID
         {
             get { return _parentid; }
             set { _parentid= value; }
         }  
         private string _description;
         public  string Description
         {
             get { return _description; }
             set { _description= value; }
         }  
         private int _sort;
         public  int Sort
         {
             get { return _sort; }
             set { _sort= value; }
         }  
         /// <summary>
         /// Isfx is an int, not a bool, so values other than 0 and 1 are stored as given.
         /// </summary>
         private int _isfx;
         public  int Isfx
         {
             get { return _isfx; }
             set { _isfx= value; }
         }  
         private int _lx;
         public  int Lx
         {
             get { return _lx; }
             set { _lx= value; }
         }  
         private int _depth;
         public  int Depth
         {
             get { return _depth; }
             set { _depth= value; }
         }  
         /// <summary>
         /// ParentPath and ChildIDs are single strings. The class does no splitting or joining, so
         /// their inner format is set entirely by the code that fills them.
         /// </summary>
         private string _parentpath;
         public  string ParentPath
         {
             get { return _parentpath; }
             set { _parentpath= value; }
         }  
         private string _childids;
         public  string ChildIDs
         {
             get { return _childids; }
             set { _childids= value; }
         }  
         /// <summary>
         /// Qyad, Leftdpad and Rightdpad are independent strings with null defaults.
         /// </summary>
         private string _qyad;
         public  string Qyad
         {
             get { return _qyad; }
             set { _qyad= value; }
         }  
         private string _leftdpad;
         public  string Leftdpad
         {
             get { return _leftdpad; }
             set { _leftdpad= value; }
         }  
         private string _rightdpad;
         public  string Rightdpad
         {
             get { return _rightdpad; }
             set { _rightdpad= value; }
         }  

         #endregion
    }
}
