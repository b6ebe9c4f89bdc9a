/*
 * Carries one shipping entry. ShippingID is a nullable int, so a new instance reports null rather
 * than 0, which lets callers tell an unassigned entry from one with ID 0.
 */
using System.Data.SqlClient;

namespace model
{
    public  class ShippingDetails
    {

         #region "Properties"

         private int? _shippingid;
         public  int? ShippingID
         {
             get { return _shippingid; }
             set { _shippingid= value; }
         }  
         private string _name;
         public  string Name
         {
             get { return _name; }
             set { _name= value; }
         }  
         /// <summary>
         /// Price is a string, so any arithmetic needs a parse first. For example,
         /// decimal.Parse("12.50") gives 12.50, while a null or non-numeric value makes that parse
         /// throw.
         /// </summary>
         private string _price;
         public  string Price
         {
             get { return _price; }
             set { _price= value; }
         }  
         private string _description;
         public  string Description
         {
             get { return _description; }
             set { _description= value; }
         }  

         #endregion
    }
}
