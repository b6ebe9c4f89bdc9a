/*
 * Holds one template's identifier, name, folder and sort value as four plain get/set properties
 * over private fields, with no logic. Unset strings read as null and unset ints as 0.
 */
namespace model
{
	public class TemplateDetails
	{
        private int templateId;
        private string name;
        private string folder;
        private int sort;

        public int TemplateID
		{
			get { return this.templateId; }
			set { this.templateId = value; }
		}

		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		public string Folder
		{
			get { return this.folder; }
			set { this.folder = value; }
		}

        public int Sort
		{
			get { return this.sort; }
			set { this.sort = value; }
		}
	}
}
