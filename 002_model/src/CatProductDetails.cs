using System;

namespace model
{
    /// <summary>
    /// Link row between a category and a product; neither ID is checked, and duplicate pairs are
    /// not prevented here.
    /// </summary>
    public class CatProductDetails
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
