using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Newtonsoft.Json;
using Alvonix.Droid;

namespace Alvonix.Objects.ProjectFile
{
	/// <summary>
	/// Abstract project source, this base class helps to manage all the project file sources
	/// </summary>
	public abstract class ProjectFileSource
	{
		/// <summary>
		/// Both keys must match between Pack and Unpack; the type is stored apart from the JSON so
		/// Unpack knows which concrete class to build.
		/// </summary>
		private const string SOURCE_HOLDER = "Source";
		private const string SOURCE_TYPE_HOLDER = "SourceType";

		/// <summary>
		/// The source type
		/// </summary>
		public enum SourceType
		{
			/// <summary>
			/// The file
			/// </summary>
			File,
			/// <summary>
			/// The URL
			/// </summary>
			Url,
			/// <summary>
			/// The camera
			/// </summary>
			Camera,
			/// <summary>
			/// The gallery
			/// </summary>
			Gallery,
			/// <summary>
			/// The free text
			/// </summary>
			FreeText,
			/// <summary>
			/// The google drive
			/// </summary>
			GoogleDrive
		}

		/// <summary>
		/// Gets the type of the source.
		/// </summary>
		/// <value>
		/// The type.
		/// </value>
		public abstract SourceType Type { get; }

		/// <summary>
		/// Sets the value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		public abstract bool SetValue(string value);

		/// <summary>
		/// Gets the identifier.
		/// </summary>
		/// <value>
		/// The identifier.
		/// </value>
		public abstract int Id { get; }

		/// <summary>
		/// Packs the specified source.
		/// </summary>
		/// <param name="bundle">The bundle.</param>
		/// <param name="src">The source.</param>
		/// <returns></returns>
		public static bool Pack(ref Bundle bundle, ProjectFileSource src)
		{
			// Returns false when either argument is null or serialization throws, and the bundle
			// may then lack both keys.
			var res = false;
			if (src != null && bundle != null)
			{
				try
				{
					bundle.PutString(SOURCE_HOLDER, JsonConvert.SerializeObject(src));
					// The stored int is the enum's position, so reordering SourceType breaks
					// bundles packed earlier.
					bundle.PutInt(SOURCE_TYPE_HOLDER, (int)src.Type);
					res = true;
				}
				catch (Exception e)
				{
					AlvonixApp.LogExceptionOnServer(e, "Unable to pack (serialize?) source of type: " + src.Type);
					res = false;
				}
			}

			return res;
		}

		/// <summary>
		/// Unpacks the specified bundle.
		/// </summary>
		/// <param name="bundle">The bundle.</param>
		/// <returns></returns>
		public static ProjectFileSource Unpack(Bundle bundle)
		{
			if (bundle == null) return null;
			var json = bundle.GetString(SOURCE_HOLDER);
			// A default of -1 marks a missing type, so a bundle without the key yields null.
			var type = bundle.GetInt(SOURCE_TYPE_HOLDER, -1);

			ProjectFileSource src = null;

			try
			{
				if (!string.IsNullOrEmpty(json) && type > -1)
				{
					switch ((SourceType)type)
					{
						case SourceType.File:
							src = JsonConvert.DeserializeObject<FileSource>(json);
							break;
						case SourceType.Url:
							src = JsonConvert.DeserializeObject<UrlSource>(json);
							break;
						case SourceType.Camera:
						// Camera and Gallery share one class; the JSON carries the camera flag.
						case SourceType.Gallery:
							src = JsonConvert.DeserializeObject<PictureSource>(json);
							break;
						case SourceType.FreeText:
							src = JsonConvert.DeserializeObject<FreeTextSource>(json);
							break;
						case SourceType.GoogleDrive:
							src = JsonConvert.DeserializeObject<GoogleDriveSource>(json);
							break;
					}
				}
			}
			catch (Exception e)
			{
				// Any failure is logged and null is returned, so callers must check for null.
				AlvonixApp.LogExceptionOnServer(e, "Cannot unpack source of type: " + type + System.Environment.NewLine + (json ?? "STRING IS NULL"));
			}

			// A type number outside the known values falls through the switch and also gives null.
			return src;
		}

		/// <summary>
		/// Gets a value indicating whether this instance is set.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is set; otherwise, <c>false</c>.
		/// </value>
		public bool IsSet
		{
			// Set means Value is neither null nor empty, whatever SetValue checked.
			get { return !string.IsNullOrEmpty(Value); }
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>
		/// The value.
		/// </value>
		public string Value { get; set; }

		/// <summary>
		/// Gets the title.
		/// </summary>
		/// <value>
		/// The title.
		/// </value>
		public string Title { get; protected set; }

		/// <summary>
		/// Gets the icon resource.
		/// </summary>
		/// <value>
		/// The icon resource.
		/// </value>
		public int IconResource { get; protected set; }

		/// <summary>
		/// Gets the title resource.
		/// </summary>
		/// <value>
		/// The title resource.
		/// </value>
		public int TitleResource { get; protected set; }

		/// <summary>
		/// Generates the name of the project.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		public virtual string GenerateProjectName(string name = "")
		{
			// The default keeps the given name as it is; subclasses derive a name only when this
			// is empty.
			return name;
		}

		/// <summary>
		/// Creates the specified type.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentOutOfRangeException">type</exception>
		public static ProjectFileSource Create(SourceType type)
		{
			switch (type)
			{
				case SourceType.File:
					return new FileSource();
				case SourceType.Url:
					return new UrlSource();
				case SourceType.Camera:
					return new PictureSource();
				case SourceType.Gallery:
					// Gallery differs from Camera only by passing false for the camera flag.
					return new PictureSource(false);
				case SourceType.FreeText:
					return new FreeTextSource();
				case SourceType.GoogleDrive:
					return new GoogleDriveSource();
				default:
					throw new ArgumentOutOfRangeException("type");
			}
		}

		/// <summary>
		/// Gets from identifier.
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <param name="sources">The sources.</param>
		/// <returns></returns>
		public static ProjectFileSource GetFromId(int id, List<ProjectFileSource> sources)
		{
			// Returns a fresh instance of the matching type, not the object from the list.
			var o = sources.FirstOrDefault(t => t.Id == id);
			return o != null ? Create(o.Type) : null;
		}

		/// <summary>
		/// Gets all.
		/// </summary>
		/// <param name="lIds">The l ids.</param>
		/// <returns></returns>
		public static List<ProjectFileSource> GetAll(List<int> lIds = null)
		{
			var sources = new List<ProjectFileSource>
			{
				Create(SourceType.File),
				Create(SourceType.Url),
				Create(SourceType.Camera),
				Create(SourceType.Gallery),
				Create(SourceType.FreeText),
				Create(SourceType.GoogleDrive)
			};

			// An empty or null list returns every source; otherwise ids come back in the given
			// order, and unknown ids are dropped.
			return lIds == null || lIds.Count == 0 ? sources : lIds.Select(id => GetFromId(id, sources)).Where(src => src != null).ToList();
		}
	}
}
