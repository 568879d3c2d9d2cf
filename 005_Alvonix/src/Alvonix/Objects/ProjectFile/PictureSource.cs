using System;
using System.IO;
using Android.App;
using Eltadex.Xamarin.Infrastructure;
using Newtonsoft.Json;
using Alvonix.Droid;

namespace Alvonix.Objects.ProjectFile
{
	/// <summary>
	/// Picture based project source, the source may be either from a camera or from a gallery
	/// </summary>
	public class PictureSource : ProjectFileSource
	{
		/// <summary>
		/// The maxim picture dimension
		/// </summary>
        public const int MAX_IMAGE_SIZE = 1600;

        /// <summary>
        /// Decides both Type and Id, so Camera and Gallery are told apart from this flag alone.
        /// It travels in the JSON under the constructor's parameter name.
        /// </summary>
        [JsonProperty("isCamera")]
        private bool _isCamera;

	    /// <summary>
	    /// Initializes a new instance of the <see cref="PictureSource"/> class.
	    /// </summary>
	    /// <param name="isCamera">if set to <c>true</c> [is camera].</param>
	    public PictureSource(bool isCamera = true)
	    {
		    Title = Application.Context.GetString(TitleResource = (isCamera ? Resource.String.source_btn_from_camera : Resource.String.source_btn_from_gallery));
		    IconResource = (isCamera ? Android.Resource.Drawable.IcMenuCamera : Android.Resource.Drawable.IcMenuGallery);
		    _isCamera = isCamera;
	    }

	    /// <summary>
	    /// Sets the value.
	    /// </summary>
	    /// <param name="value">The value.</param>
	    /// <returns></returns>
	    public override bool SetValue(string value)
		{
			// The source file is left untouched; a scaled copy named by a new GUID is written
			// under the docs folder.
			if (!File.Exists(value))
			{
				return false;
			}

			//Create a file name and scale
			var fileName = Path.Combine(Utils.GetDocsPath(), Guid.NewGuid() + ".jpg");
			// The image is scaled to at most MAX_IMAGE_SIZE, 1600 pixels.
			using (var bmp = Media.ScaleImage(value, PictureSource.MAX_IMAGE_SIZE, false))
			{
				// Value is the scaled copy's path and is set before the save, so it stays set even
				// if saving throws.
				bmp.SaveToFile(Value = fileName);
			}

			return true;
		}

		/// <summary>
		/// Gets the identifier.
		/// </summary>
		/// <value>
		/// The identifier.
		/// </value>
		public override int Id
		{
			get { return _isCamera ? 1128 : 1129; }
		}

		/// <summary>
		/// Generates the name of the project.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		public override string GenerateProjectName(string name = "")
		{
			if (!IsSet || !string.IsNullOrEmpty(name))
			{
				return name;
			}
			// Takes the file name and keeps what comes before the first dash, which is the first
			// group of the GUID, e.g. "Image: 3f2a9c1b".
			return "Image: " + (Value.Substring(Value.LastIndexOf("/") + 1)).Split('-')[0];
		}

		/// <summary>
		/// Gets the type of the source.
		/// </summary>
		/// <value>
		/// The type.
		/// </value>
		public override SourceType Type
		{
			get { return _isCamera ? SourceType.Camera : SourceType.Gallery; }
		}
    }
}
