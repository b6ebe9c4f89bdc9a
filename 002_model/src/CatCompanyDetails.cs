/*
 * Plain data holder pairing a category ID with a product ID, plus a sort value and an add time;
 * each property reads and writes its own private field unchecked.
 */
using System;

namespace model
{
    public class CatCompanyDetails
    {
        int categoryId;
        int productId;
        int sort;
        DateTime addTime;

        public int CategoryID
        {
            get { return categoryId; }
            set { categoryId = value; }
        }

        public int ProductID
        {
            get { return productId; }
            set { productId = value; }
        }

        /// <summary>
        /// Sort is kept as given: nothing here limits its range or orders records by it.
        /// </summary>
        public int Sort
        {
            get { return sort; }
            set { sort = value; }
        }

        public DateTime AddTime
        {
            get { return addTime; }
            set { addTime = value; }
        }
    }
}
