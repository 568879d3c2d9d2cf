/*
 * Row in MobileProjectCategories linking a project to a category, indexed by project id.
 */
using SQLite;

namespace Objects.Mobile
{
	[Table("MobileProjectCategories")]
	public class MobileProjectCategory
	{
		[AutoIncrement, PrimaryKey]
		public int Id { get; set; }

		public int MobileCategoryId
		{
			get;
			set;
		}

		[Indexed]
		public decimal MobileProjectId
		{
			get;
			set;
		}
	}
}
