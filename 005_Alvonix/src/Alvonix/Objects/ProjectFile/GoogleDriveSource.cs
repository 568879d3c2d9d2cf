namespace Alvonix.Objects.ProjectFile
{
    using System.IO;
    using Android.App;
    using Newtonsoft.Json;
    using Alvonix.Droid;

    /// <summary>
    /// Google Drive Project Source
    /// </summary>
    public class GoogleDriveSource : ProjectFileSource
    {
	    /// <summary>
	    /// The display name is kept apart from Value because Value holds a local file path.
	    /// </summary>
	    [JsonProperty]
	    private string _name = "";
	    /// <summary>
	    /// Initializes a new instance of the <see cref="GoogleDriveSource"/> class.
	    /// </summary>
	    public GoogleDriveSource()
		{
			Title = Application.Context.GetString(TitleResource = Resource.String.source_btn_from_google_drive);
			IconResource = Resource.Drawable.gd_icon;
		}

	    /// <summary>
	    /// Gets or sets the file identifier.
	    /// </summary>
	    /// <value>
	    /// The file identifier.
	    /// </value>
	    public string FileId { get; set; }

	    /// <summary>
	    /// Sets the name.
	    /// </summary>
	    /// <param name="name">The name.</param>
	    public void SetName(string name)
	    {
		    _name = name;
	    }

	    /// <summary>
		/// Generates the name of the project.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		public override string GenerateProjectName(string name = "")
		{
			if (string.IsNullOrEmpty(name))
			{
				// The stored name is used even when no file is set, and is empty until SetName is
				// called.
				return _name;
			}
			return name;
		}

		/// <summary>
		/// Gets the type of the source.
		/// </summary>
		/// <value>
		/// The type.
		/// </value>
		public override SourceType Type { get { return SourceType.GoogleDrive; } }

		/// <summary>
		/// Sets the value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		public override bool SetValue(string value)
		{
			// Value must be an existing local file, so the drive file has to be present on the
			// device first.
			if (File.Exists(value))
			{
				Value = value;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Gets the identifier.
		/// </summary>
		/// <value>
		/// The identifier.
		/// </value>
		public override int Id
		{
			get { return 1130; }
		}
    }
}
