/*
 * Represents one file of a project, stored in SQLite and exchanged as JSON, tracking both the
 * server's processing status and a local status. SetLocalStatus maps server codes to local states.
 * ResetLocalStatus moves a blocked or failed file back to a state from which it can be retried.
 * IsFailed relies on every failure value being above 10. Save and Delete work through the owning
 * project, the local database, the converter and the server.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Eltadex.Infrastructure;
using Eltadex.Xamarin;
using Eltadex.Xamarin.Infrastructure;
using Newtonsoft.Json;
using RestSharp;
using SQLite;
using System.IO;
using Eltadex.Xamarin.Objects;

namespace Objects.Mobile
{
	public class MobileProjectFile
	{
		/// <summary>
		/// Server-side id. ResetLocalStatus sends a NotAllowed file whose Id is below 1 back to
		/// Uploading.
		/// </summary>
		[Indexed]
		public decimal Id { get; set; }

		[Indexed]
		public long ProjectId { get; set; }

		public string Name { get; set; }

		public string TextOriginal { get; set; }

		public string TextTranslated { get; set; }

		public Enums.ProjectFileStatus ServerStatus
		{
			get;
			set;
		}

		public string DownloadLink
		{
			get;
			set;
		}

		public double AudioDuration
		{
			get;
			set;
		}

		[JsonIgnore]
		public bool IsFromPhysicalFile { get; internal set; }

		/// <summary>
		/// Local SQLite key only; it is never sent as JSON.
		/// </summary>
		[PrimaryKey, AutoIncrement, JsonIgnore]
		public int LocalId { get; set; }

		[JsonIgnore, Ignore]
		public MobileProject Project
		{
			get;
			set;
		}

		[JsonIgnore, Ignore]
		public string Password
		{
			get;
			set;
		}

		[JsonIgnore]
		public bool IsOfflineTTS
		{
			get;
			set;
		}

		public string Mp3PathLocal
		{
			get;
			set;
		}
		public MobileStatus LocalStatus
		{
			get;
			set;
		}
		/// <summary>
		/// The failure values 20, 30 and 40 sit above NotAllowed (10), and IsFailed depends on that
		/// split. Any new member must keep it.
		/// </summary>
		public enum MobileStatus
		{
			Created = 0,
			NotAllowed = 10,
			WaitingInLocalQueue = 1,
			Uploading = 2,
			WaitingInServerQueue = 3,
			Processing = 4,
			Downloading = 5,
			Ready = 6,

			UploadingFailed = 20,
			ProcessingFailed = 30,
			DownloadingFailed = 40
		}

		/// <summary>
		/// Shared by all instances and filled once by GetMobileStatusesStrings.
		/// </summary>
		private static Dictionary<MobileStatus, string> _mobileStatusStrings;

		public bool IsNotAllowed()
		{
			return LocalStatus == MobileStatus.NotAllowed;
		}

		public bool IsReady()
		{
			return LocalStatus == MobileStatus.Ready;
		}

		/// <summary>
		/// True only for the three failure states, since every other member is 10 or less;
		/// NotAllowed (10) itself does not count.
		/// </summary>
		public bool IsFailed()
		{
			return (int)LocalStatus > 10;
		}

		/// <summary>
		/// NotAllowed becomes Uploading or Processing, depending on whether Id is below 1.
		/// Uploading and upload or processing failures go to Uploading, and a download failure goes
		/// to Downloading. Other states are left as they are. Returns this for chaining.
		/// </summary>
		public MobileProjectFile ResetLocalStatus()
		{
			switch (LocalStatus)
			{
				case MobileStatus.NotAllowed:
					LocalStatus = Id < 1 ? MobileStatus.Uploading : MobileStatus.Processing;
					break;

				case MobileStatus.Uploading:
				case MobileStatus.UploadingFailed:
				case MobileStatus.ProcessingFailed:
					LocalStatus = MobileStatus.Uploading;
					break;

				case MobileStatus.DownloadingFailed:
					LocalStatus = MobileStatus.Downloading;
					break;
			}

			return this;
		}

		/// <summary>
		/// Stores the server code, then derives the local state. Progress codes give Processing,
		/// download codes give Downloading, error codes give ProcessingFailed, and OfflineTTS gives
		/// Ready and sets IsOfflineTTS. Deleted matches no case, so LocalStatus keeps its previous
		/// value.
		/// </summary>
		public MobileProjectFile SetLocalStatus(Enums.ProjectFileStatus serverStatus)
		{
			ServerStatus = serverStatus;

			switch (serverStatus)
			{
				case Enums.ProjectFileStatus.NotAllowed:
					LocalStatus = MobileStatus.NotAllowed;
					break;

				case Enums.ProjectFileStatus.ImageUploaded:
				case Enums.ProjectFileStatus.InOCR:
				case Enums.ProjectFileStatus.OCRFinished:
				case Enums.ProjectFileStatus.InTTS:				
				case Enums.ProjectFileStatus.InTranslation:
				case Enums.ProjectFileStatus.TranslationFinished:
					LocalStatus = MobileStatus.Processing;
					break;

				case Enums.ProjectFileStatus.WaitingForDownload:
				case Enums.ProjectFileStatus.Downloaded:
					LocalStatus = MobileStatus.Downloading;
					break;

				case Enums.ProjectFileStatus.ErrorOCR:
				case Enums.ProjectFileStatus.ErrorTTS:
				case Enums.ProjectFileStatus.ErrorUnknown:
					LocalStatus = MobileStatus.ProcessingFailed;
					break;

				case Enums.ProjectFileStatus.OfflineTTS:
					LocalStatus = MobileStatus.Ready;
					IsOfflineTTS = true;
					break;
			}

			return this;
		}
		/// <summary>
		/// SetProject throws InvalidOperationException unless ProjectId is 1 or more. The project
		/// is loaded once and then reused.
		/// </summary>
		public bool Save()
		{
			SetProject();
			Project.UpdateFile(this);
			return true;
		}

		private void SetProject()
		{
			if (ProjectId < 1)
				throw new InvalidOperationException("Project ID must be set");

			if (Project != null)
				return;

			// Loaded from the local database by primary key and kept in Project for later calls.
			Project = Instances.Database.Run(c => c.Get<MobileProject>(ProjectId));
		}

		/// <summary>
		/// A network exception is logged and not rethrown, so it never ends the Delete task.
		/// </summary>
		private void MarkRemovedOnServer()
		{
			ConvertionRequestPayload payload = new ConvertionRequestPayload()
			{
				ProjectFileId = Id,
				RequestType = ConvertionRequestPayload.ConvertionRequestType.MarkRemoved
			};

			try
			{
				Instances.Network.RestPost<ConvertionResponsePayload> ("projectfile/Delete", payload);
			}
			catch(Exception ex)
			{
				Utils.Log (ex, "Eltadex.Xa");
			}
		}
		/// <summary>
		/// Returns at once; the work runs on a background task. The task aborts any conversion of
		/// this file, deletes the local MP3 while ignoring errors, and removes the row. It then
		/// invokes onRemoved on that background task, and only after that tells the server, so the
		/// callback does not wait on the network.
		/// </summary>
		public void Delete(Action<MobileProjectFile> onRemoved = null)
		{
			Task.Factory.StartNew(() =>
			{
				Alvonix.Objects.Converter.Converter.Get().Abort(new List<MobileProjectFile> { this });

				try
				{
					if (!String.IsNullOrEmpty(Mp3PathLocal) && File.Exists(Mp3PathLocal))
						File.Delete(Mp3PathLocal);
				}
				catch
				{ }

				Instances.Database.Run(c => c.Delete(this));

				if (onRemoved != null)
					onRemoved(this);

				MarkRemovedOnServer();

			});
		}

		/// <summary>
		/// The first call builds and caches the map; later calls return the cached map and ignore
		/// their argument. The array is read by position in list order, not by enum value, so index
		/// 1 is NotAllowed (10) and index 3 is Uploading. It needs at least 11 entries.
		/// </summary>
		public static Dictionary<MobileStatus, string> GetMobileStatusesStrings(string[] statusStrings)
		{
			if (_mobileStatusStrings != null)
				return _mobileStatusStrings;

			Dictionary<MobileStatus, string> dict = new Dictionary<MobileStatus, string>();

			dict.Add(MobileStatus.Created, statusStrings[0]);
			dict.Add(MobileStatus.NotAllowed, statusStrings[1]);
			dict.Add(MobileStatus.WaitingInLocalQueue, statusStrings[2]);
			dict.Add(MobileStatus.Uploading, statusStrings[3]);
			dict.Add(MobileStatus.WaitingInServerQueue, statusStrings[4]);
			dict.Add(MobileStatus.Processing, statusStrings[5]);
			dict.Add(MobileStatus.Downloading, statusStrings[6]);
			dict.Add(MobileStatus.Ready, statusStrings[7]);
			dict.Add(MobileStatus.UploadingFailed, statusStrings[8]);
			dict.Add(MobileStatus.ProcessingFailed, statusStrings[9]);
			dict.Add(MobileStatus.DownloadingFailed, statusStrings[10]);

			_mobileStatusStrings = dict;

			return _mobileStatusStrings;
		}
	}
}
