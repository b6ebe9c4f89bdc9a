using System;

namespace model
{
    /// <summary>
    /// ArticleCategoryID is a bare int, so a category that does not exist is not caught here.
    /// </summary>
    public class ArticleDetails
    {
        int articleId;
        string title;
        string content;
        int articleCategoryId;
        DateTime addTime;
        int lx;

        public int ArticleID
        {
            get { return articleId; }
            set { articleId = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public string Content
        {
            get { return content; }
            set { content = value; }
        }

        public int ArticleCategoryID
        {
            get { return articleCategoryId; }
            set { articleCategoryId = value; }
        }

        /// <summary>
        /// Unset, AddTime is DateTime.MinValue; its Kind is whatever the caller assigned.
        /// </summary>
        public DateTime AddTime
        {
            get { return addTime; }
            set { addTime = value; }
        }

        public int Lx
        {
            get { return lx; }
            set { lx = value; }
        }
    }
}
