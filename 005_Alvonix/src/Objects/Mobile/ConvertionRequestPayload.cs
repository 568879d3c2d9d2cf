/*
 * Carries one conversion request to the server. RequestType says whether it uploads a new project
 * file, queries status, marks a file downloaded or marks it removed. The IFileDetails members hold
 * the uploaded file. For MarkRemoved, MobileProjectFile sets only ProjectFileId and RequestType.
 */
using Eltadex.Http;

namespace Objects.Mobile
{
	public class ConvertionRequestPayload : IFileDetails
	{
		public Enums.ProjectFileStatus LastKnownServerStatus
		{
			get;
			set;
		}

		public string Data
		{
			get;
			set;
		}

		public string FilePassword
		{
			get;
			set;
		}

		public bool HasFile
		{
			get;
			set;
		}

		public long ProjectId
		{
			get;
			set;
		}

		public decimal ProjectFileId
		{
			get;
			set;
		}

		public ConvertionRequestType RequestType
		{
			get;
			set;
		}

		public bool IsOfflineTTS
		{
			get;
			set;
		}

		public enum ConvertionRequestType {
			NewProjectFile = 0,
			QueryStatus = 1,
			SetDownloaded = 2,
            MarkRemoved = 3
		}

		#region IFileDetails
		public bool KnowsAboutAdditionalFiles {
			get;
			set;
		}
		public string FileName {
			get;
			set;
		}
		public string FileMediaType {
			get;
			set;
		}
		public byte[] FileBuffer {
			get;
			set;
		}
		#endregion
	}
}
