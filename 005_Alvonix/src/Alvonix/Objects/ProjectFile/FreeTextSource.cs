namespace Alvonix.Objects.ProjectFile
{
    using System.Linq;
    using Android.App;
    using Newtonsoft.Json;
    using Alvonix.Droid;

    /// <summary>
    /// Free text project source
    /// </summary>
    public class FreeTextSource : ProjectFileSource
    {
	    /// <summary>
	    /// The minimu text length accepted
	    /// </summary>
	    public const int MIN_TEXT_LENGTH = 20;

	    /// <summary>
		/// Initializes a new instance of the <see cref="FreeTextSource"/> class.
		/// </summary>
        public FreeTextSource()
		{
			Title = Application.Context.GetString(TitleResource = Resource.String.source_btn_from_free_text);
            IconResource = Android.Resource.Drawable.IcMenuEdit;
        }

		/// <summary>
		/// Gets the identifier.
		/// </summary>
		/// <value>
		/// The identifier.
		/// </value>
		public override int Id
		{
			get { return 1127; }
		}

		/// <summary>
		/// Gets the type of the source.
		/// </summary>
		/// <value>
		/// The type.
		/// </value>
		public override SourceType Type { get { return SourceType.FreeText; } }

		/// <summary>
		/// Sets the value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		public override bool SetValue(string value)
		{
			// Text shorter than 20 characters is rejected; a null value throws here.
			if (value.Length >= MIN_TEXT_LENGTH)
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
			if (IsSet && string.IsNullOrEmpty(name))
			{
				// Newlines become spaces and the first four words are kept, e.g. "One two\nthree
				// four five" gives "One two three four...".
				return string.Join(" ", Value.Replace("\n", " ").Split(' ').Take(4)) + "...";
			}
			return name;
		}
    }
}
