/*
 * Server reply to a conversion request: status, the file, any additional files, and pages left.
 */
using System.Collections.Generic;

namespace Objects.Mobile
{
	public class ConvertionResponsePayload
	{
		public Enums.ProjectFileStatus Status
		{
			get;
			set;
		}

		public MobileProjectFile File
		{
			get;
			set;
		}

		public List<MobileProjectFile> AdditionalFiles
		{
			get;
			set;
		}

		public int PagesLeft
		{
			get;
			set;
		}
	}
}
