/*
 * Pairs one shipping area ID and one shipping ID with a ShippingExpression string, using plain
 * ints. Nothing here evaluates the expression.
 */
using System.Data.SqlClient;

namespace model
{
    public  class ShippingPriceDetails
    {

         #region "Properties"

         private int _shippingpriceid;
         public  int ShippingPriceID
         {
             get { return _shippingpriceid; }
             set { _shippingpriceid= value; }
         }  
         private int _shippingareaid;
         public  int ShippingAreaID
         {
             get { return _shippingareaid; }
             set { _shippingareaid= value; }
         }  
         /// <summary>
         /// ShippingID here is a plain int, unlike the int? on ShippingDetails. Copying it from
         /// there needs .Value or a cast, and either one throws InvalidOperationException when that
         /// ID is null.
         /// </summary>
         private int _shippingid;
         public  int ShippingID
         {
             get { return _shippingid; }
             set { _shippingid= value; }
         }  
         private string _shippingexpression;
         public  string ShippingExpression
         {
             get { return _shippingexpression; }
             set { _shippingexpression= value; }
         }  

         #endregion
    }
}
