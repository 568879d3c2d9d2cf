namespace Alvonix.Objects.ProjectFile
{
    using System;
    using Android.App;
    using Newtonsoft.Json;
    using Alvonix.Droid;

    /// <summary>
    /// URL Project Source
    /// </summary>
    public class UrlSource : ProjectFileSource
    {
	    /// <summary>
	    /// Initializes a new instance of the <see cref="UrlSource"/> class.
	    /// </summary>
	    public UrlSource()
		{
			Title = Application.Context.GetString(TitleResource = Resource.String.source_btn_from_url);
			IconResource = Resource.Drawable.url_icon;
		}

		/// <summary>
		/// Gets the identifier.
		/// </summary>
		/// <value>
		/// The identifier.
		/// </value>
		public override int Id
		{
			get { return 1126; }
		}

		/// <summary>
		/// Gets the type of the source.
		/// </summary>
		/// <value>
		/// The type.
		/// </value>
		public override SourceType Type { get { return SourceType.Url; } }

		/// <summary>
		/// Sets the value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		public override bool SetValue(string value)
		{
			value = !string.IsNullOrEmpty(value) && !value.Contains("://") ? "http://" + value : value;

			if (!string.IsNullOrEmpty(value))
			{
				Uri uri;
				// Only absolute http or https addresses are accepted.
				if (Uri.TryCreate(value, UriKind.Absolute, out uri))
				{
					if (uri != null)
					{
						if (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
						{
							// The host must hold a dot, which rejects single-word hosts such as
							// "localhost".
							if (uri.DnsSafeHost.Contains("."))
							{
								// Value keeps the added scheme, not the text as typed.
								Value = value;
								return true;
							}
						}
					}
				}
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
				return Value;
			}
			return name;
		}
    }
}
