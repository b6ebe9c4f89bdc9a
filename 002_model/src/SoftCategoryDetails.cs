/*
 * Carries one category entry as plain properties with no logic. ParentID, RootID, Depth,
 * ParentPath, ChildIDs and Child are each set separately and never derived from one another here,
 * so updating one does not adjust the rest. Ints default to 0, strings to null and IsActive to
 * false.
 */
using System.Data.SqlClient;

namespace model
{
    public  class SoftCategoryDetails
    {

         #region "Properties"

         private int _categoryid;
         public  int CategoryID
         {
             get { return _categoryid; }
             set { _categoryid= value; }
         }  
         private string _categoryname;
         public  string CategoryName
         {
             get { return _categoryname; }
             set { _categoryname= value; }
         }  
         /// <summary>
         /// Child is an int while ChildIDs is a string. Nothing here ties the value of one to the
         /// contents of the other.
         /// </summary>
         private int _child;
         public  int Child
         {
             get { return _child; }
             set { _child= value; }
         }  
         private string _childids;
         public  string ChildIDs
         {
             get { return _childids; }
             set { _childids= value; }
         }  
         private int _depth;
         public  int Depth
         {
             get { return _depth; }
             set { _depth= value; }
         }  
         private bool _isactive;
         public  bool IsActive
         {
             get { return _isactive; }
             set { _isactive= value; }
         }  
         private int _parentid;
         public  int ParentID
         {
             get { return _parentid; }
             set { _parentid= value; }
         }  
         private string _parentpath;
         public  string ParentPath
         {
             get { return _parentpath; }
             set { _parentpath= value; }
         }  
         private string _readme;
         public  string Readme
         {
             get { return _readme; }
             set { _readme= value; }
         }  
         private int _rootid;
         public  int RootID
         {
             get { return _rootid; }
             set { _rootid= value; }
         }  
         /// <summary>
         /// SoftwareNum and Sort have no lower bound, so negative values are stored as given.
         /// </summary>
         private int _softwarenum;
         public  int SoftwareNum
         {
             get { return _softwarenum; }
             set { _softwarenum= value; }
         }  
         private int _sort;
         public  int Sort
         {
             get { return _sort; }
             set { _sort= value; }
         }  

         #endregion
    }
}
