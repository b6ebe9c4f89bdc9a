/*
 * Groups a template's descriptive strings with three object-valued parts, CssItems, PicItems and
 * TransferFiles, in one mutable holder. Its properties simply read and write private fields.
 */
namespace model
{
	public class TemplateSettings
	{
        private CssItem cssItems;
        private string description;
        private string folder;
        private string image;
        private string name;
        private PicItem picItems;
        private string styleFilePath;
        /// <summary>
        /// The setters store the references they are given, so a TransFile assigned here is the
        /// same instance the caller holds. Later changes through either reference are seen by both.
        /// Until assigned, these three object fields are null.
        /// </summary>
        private TransFile transferFiles;

        public CssItem CssItems
		{
			get { return this.cssItems; }
			set { this.cssItems = value; }
		}

		public string Description
		{
			get { return this.description; }
			set { this.description = value; }
		}

		public string Folder
		{
			get { return this.folder; }
			set { this.folder = value; }
		}

		public string Image
		{
			get { return this.image; }
			set { this.image = value; }
		}

		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		public PicItem PicItems
		{
			get { return this.picItems; }
			set { this.picItems = value; }
		}

		public string StyleFilePath
		{
			get { return this.styleFilePath; }
			set { this.styleFilePath = value; }
		}

		public TransFile TransferFiles
		{
			get { return this.transferFiles; }
			set { this.transferFiles = value; }
		}
	}
}
