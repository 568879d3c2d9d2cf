namespace Alvonix.Objects.ProjectFile
{
    using System.IO;
    using Android.App;
    using Newtonsoft.Json;
    using Alvonix.Droid;

    /// <summary>
    /// File project source
    /// </summary>
    public class FileSource : ProjectFileSource
    {
	    /// <summary>
	    /// Initializes a new instance of the <see cref="FileSource"/> class.
	    /// </summary>
	    public FileSource()
		{
			// TitleResource is assigned inside the call, so both it and Title come from the same
			// resource.
			Title = Application.Context.GetString(TitleResource = Resource.String.source_btn_from_file);
			IconResource = Android.Resource.Drawable.IcMenuSave;
		}

		/// <summary>
		/// Gets the identifier.
		/// </summary>
		/// <value>
		/// The identifier.
		/// </value>
		public override int Id
		{
			// Each source has its own fixed id, and these ids are what GetAll filters on.
			get { return 1125; }
		}

		/// <summary>
		/// Gets or sets the password.
		/// </summary>
		/// <value>
		/// The password.
		/// </value>
		public string Password { get; set; }

		/// <summary>
		/// Gets the type of the source.
		/// </summary>
		/// <value>
		/// The type.
		/// </value>
		public override SourceType Type { get { return SourceType.File; } }

		/// <summary>
		/// Sets the value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		public override bool SetValue(string value)
		{
			// Only a path to an existing file is accepted, and Value stays unchanged on failure.
			if (File.Exists(value))
			{
				Value = value;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Generates the name of the project.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		public override string GenerateProjectName(string name = "")
		{
			if (string.IsNullOrEmpty(name) && IsSet)
			{
				// The name is the text between the last slash and the last dot, e.g.
				// "/sd/a/report.pdf" gives "report".
				var s = Value.LastIndexOf("/") + 1;
				var e = Value.LastIndexOf(".") - s;
				try
				{
					return Value.Substring(s, e);
				}
				catch
				{
					// When the dot comes before the slash or is missing, the length is negative,
					// Substring throws, and the whole path is used.
					return Value;
				}
			}
			return name;
		}
    }
}
