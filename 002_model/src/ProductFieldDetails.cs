/*
 * Carries the values of one product field entry as plain get/set pairs with no checks. FieldValues
 * holds everything in one string, so splitting it is up to callers. IsMultiple is a bool while
 * isRadio is an int, so isRadio accepts any integer and defaults to 0.
 */
using System.Data.SqlClient;

namespace model
{
    public  class ProductFieldDetails
    {

         #region "Properties"

         private bool _addtoadvsearch;
         public  bool AddToAdvSearch
         {
             get { return _addtoadvsearch; }
             set { _addtoadvsearch= value; }
         }  
         private string _fieldname;
         public  string FieldName
         {
             get { return _fieldname; }
             set { _fieldname= value; }
         }  
         private string _fieldvalues;
         public  string FieldValues
         {
             get { return _fieldvalues; }
             set { _fieldvalues= value; }
         }  
         private bool _ismultiple;
         public  bool IsMultiple
         {
             get { return _ismultiple; }
             set { _ismultiple= value; }
         }  
         private int _productfieldid;
         public  int ProductFieldID
         {
             get { return _productfieldid; }
             set { _productfieldid= value; }
         }  
         private int _isradio;
         public  int isRadio
         {
             get { return _isradio; }
             set { _isradio= value; }
         }  

         #endregion
    }
}
