/*
 * Holds one article record: its text, category link, author, timestamps and a set of display
 * flags. Each property returns or assigns its private field with no checks, so Content, Title and
 * the other strings may be null. Some flags are bools and others ints, so int-typed ones such as
 * Isinfo, Iscuxiao, Issnews and Islnews accept any integer, not just two values.
 */
using System;

namespace model
{
    /// <summary>
    /// Only the implicit parameterless constructor exists, so a reader fills the object property by
    /// property.
    /// </summary>
    public class NewsDetails
    {
        private int articleID;
        private string articleFrom;
        /// <summary>
        /// A plain stored counter: nothing here increments it, so the value only changes when a
        /// caller assigns a new one.
        /// </summary>
        private int hits;
        private string keys;
        /// <summary>
        /// A flag only; the class does not encode or decode Content based on it.
        /// </summary>
        private bool isHtml;
        private bool isHot;
        private bool isTop;
        private bool isShow;
        /// <summary>
        /// UserName and Writer are separate strings, and neither defaults to the other.
        /// </summary>
        private string userName;
        private bool isBest;
        private bool isCreate;
        private string title;
        private int essayNum;
        /// <summary>
        /// Exposed through the property isFormatRed, whose lowercase first letter and name differ
        /// from this field, so callers must use that exact spelling.
        /// </summary>
        private int formatRed;
        private string content;
        /// <summary>
        /// Kept apart from CategoryID; the class does not derive it from the category's RootID.
        /// </summary>
        private int rootID;
        private int categoryID;
        /// <summary>
        /// Stored alongside CategoryID rather than looked up, so it can differ from the category's
        /// current name if either is changed without the other.
        /// </summary>
        private string categoryName;
        /// <summary>
        /// Exposed through the property named images, not ImagePath, so binding or reflection code
        /// must use that lowercase name.
        /// </summary>
        private string imagePath;
        /// <summary>
        /// Not set automatically; a new object reads DateTime.MinValue until assigned.
        /// </summary>
        private DateTime addTime;
        private string writer;
        private int isinfo;
        private int iscuxiao;
        /// <summary>
        /// Also present on the link, order and review models, and carried as an int in each.
        /// </summary>
        private int sjid;
        private int issnews;
        private int islnews;


        /// <summary>
        /// 信息id
        /// </summary>
        public int ArticleID
        {
            get { return articleID; }
            set { articleID = value; }
        }
        /// <summary>
        /// 文章来源
        /// </summary>
        public string ArticleFrom
        {
            get { return articleFrom; }
            set { articleFrom = value; }
        }
        /// <summary>
        /// 点击量
        /// </summary>
        public int Hits
        {
            get { return hits; }
            set { hits = value; }
        }
        /// <summary>
        /// 关键词
        /// </summary>
        public string Keys
        {
            get { return keys; }
            set { keys = value; }
        }
        /// <summary>
        /// 是否html
        /// </summary>
        public bool IsHtml
        {
            get { return isHtml; }
            set { isHtml = value; }
        }
        /// <summary>
        /// 是否推荐
        /// </summary>
        public bool IsHot
        {
            get { return isHot; }
            set { isHot = value; }
        }
        /// <summary>
        /// 是否首页
        /// </summary>
        public bool IsTop
        {
            get { return isTop; }
            set { isTop = value; }
        }
        /// <summary>
        /// 是否显示
        /// </summary>
        public bool IsShow
        {
            get { return isShow; }
            set { isShow = value; }
        }

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        /// <summary>
        /// 精华
        /// </summary>
        public bool IsBest
        {
            get { return isBest; }
            set { isBest = value; }
        }
        /// <summary>
        /// 生成
        /// </summary>
        public bool IsCreate
        {
            get { return isCreate; }
            set { isCreate = value; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        /// <summary>
        /// 计数
        /// </summary>
        public int EssayNum
        {
            get { return essayNum; }
            set { essayNum = value; }
        }
        /// <summary>
        /// 是否表头加亮
        /// </summary>
        public int isFormatRed
        {
            get { return formatRed; }
            set { formatRed = value; }
        }

        public string Content
        {
            get { return content; }
            set { content = value; }
        }

        public int RootID
        {
            get { return rootID; }
            set { rootID = value; }
        }

        public int CategoryID
        {
            get { return categoryID; }
            set { categoryID = value; }
        }

        public string CategoryName
        {
            get { return categoryName; }
            set { categoryName = value; }
        }

        /// <summary>
        /// 图片
        /// </summary>
        public string images
        {
            get { return imagePath; }
            set { imagePath = value; }
        }
        /// <summary>
        /// 发布日期
        /// </summary>
        public DateTime AddTime
        {
            get { return addTime; }
            set { addTime = value; }
        }
        /// <summary>
        /// 作者
        /// </summary>
        public string Writer
        {
            get { return writer; }
            set { writer = value; }
        }
        /// <summary>
        /// 是否信息
        /// </summary>
        public int Isinfo
        {
            get { return isinfo; }
            set { isinfo = value; }
        }
        /// <summary>
        /// 是否促销
        /// </summary>
        public int Iscuxiao
        {
            get { return iscuxiao; }
            set { iscuxiao = value; }
        }
        /// <summary>
        /// 商家ID
        /// </summary>
        public int Sjid
        {
            get { return sjid; }
            set { sjid = value; }
        }
        /// <summary>
        /// 是否新闻
        /// </summary>
        public int Issnews
        {
            get { return issnews; }
            set { issnews = value; }
        }
        /// <summary>
        /// 是否最新新闻
        /// </summary>
        public int Islnews
        {
            get { return islnews; }
            set { islnews = value; }
        }

    }
}
