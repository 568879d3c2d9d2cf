/*
 * Per-project text cleanup settings, one row per ProjectId. The constructor sets the page range
 * from 1 to Int32.MaxValue, so every page is included, and leaves line trimming and removal flags
 * at zero.
 */
using System;
using Newtonsoft.Json;
using SQLite;

namespace Objects.Mobile
{
	public class MobileProjectTextEditingOptions
	{
		[PrimaryKey, Indexed]
		public long ProjectId
		{
			get;
			set;
		}

		public int StartFromPage
		{
			get;
			set;
		}

		public int EndAtPage
		{
			get;
			set;
		}

		public short TopLinesToRemoveFromPage
		{
			get;
			set;
		}

		public short BottomLinesToRemoveFromPage
		{
			get;
			set;
		}

		public Enums.TextEditingOptions RemoveTextOptions
		{
			get;
			set;
		}

		public MobileProjectTextEditingOptions()
		{
			StartFromPage = 1;
			EndAtPage = Int32.MaxValue;
		}
	}
}
