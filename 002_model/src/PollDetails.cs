/*
 * Carries one poll's values as plain get/set pairs with no logic between them. Items and Vote are
 * each a single string, so any inner structure is left to the code that builds or reads them.
 * Multiple and inIndex start false, and the ints start at 0.
 */
using System.Data.SqlClient;

namespace model
{
    public  class PollDetails
    {

         #region "Properties"

         private int _pollid;
         public  int PollID
         {
             get { return _pollid; }
             set { _pollid= value; }
         }  
         private string _title;
         public  string Title
         {
             get { return _title; }
             set { _title= value; }
         }  
         private string _items;
         public  string Items
         {
             get { return _items; }
             set { _items= value; }
         }  
         private string _vote;
         public  string Vote
         {
             get { return _vote; }
             set { _vote= value; }
         }  
         private bool _multiple;
         public  bool Multiple
         {
             get { return _multiple; }
             set { _multiple= value; }
         }  
         /// <summary>
         /// The property inIndex is backed by a field named _infirstpage. Because the names differ,
         /// a search for one will not find the other.
         /// </summary>
         private bool _infirstpage;
         public  bool inIndex
         {
             get { return _infirstpage; }
             set { _infirstpage= value; }
         }  
         private int _sjid;
         public  int Sjid
         {
             get { return _sjid; }
             set { _sjid= value; }
         }  

         #endregion
    }
}
