namespace model
{
    /// <summary>
    /// Every field keeps its language default until set: ints 0, IsOpen false, strings null.
    /// </summary>
    public class ADDetails
    {
        int adId;
        string name;
        string content;
        int adWidth;
        int adHight;
        int adTop;
        int adLeft;
        bool isOpen;
        int adType;

        public int ADID
        {
            get { return adId; }
            set { adId = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Content
        {
            get { return content; }
            set { content = value; }
        }

        /// <summary>
        /// Size and position setters accept any int, including zero or negative values; nothing
        /// here checks them.
        /// </summary>
        public int ADWidth
        {
            get { return adWidth; }
            set { adWidth = value; }
        }

        public int ADHight
        {
            get { return adHight; }
            set { adHight = value; }
        }

        public int ADTop
        {
            get { return adTop; }
            set { adTop = value; }
        }

        public int ADLeft
        {
            get { return adLeft; }
            set { adLeft = value; }
        }

        public bool IsOpen
        {
            get { return isOpen; }
            set { isOpen = value; }
        }

        public int AdType
        {
            get { return adType; }
            set { adType = value; }
        }
    }
}
