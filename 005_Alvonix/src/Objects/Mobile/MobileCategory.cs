/*
 * Category node whose Children nest subcategories to any depth.
 */
using System.Collections.Generic;

namespace Objects.Mobile
{
	public class MobileCategory
	{
		public int Id
		{
			get;
			set;
		}

		public string Name
		{
			get;
			set;
		}

		public List<MobileCategory> Children
		{
			get;
			set;
		}
	}
}
