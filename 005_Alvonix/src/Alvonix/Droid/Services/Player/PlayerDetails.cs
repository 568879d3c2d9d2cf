namespace Alvonix.Droid.Services.Player
{
    using Eltadex.Xamarin.Services.MediaPlayer;
    using global::Objects.Mobile;

    /// <summary>
    /// Alvonix extended player details
    /// </summary>
    public class PlayerDetails : BasePlayerDetails
    {
	    /// <summary>
	    /// Gets or sets the current file.
	    /// </summary>
	    /// <value>
	    /// The current file.
	    /// </value>
	    public MobileProjectFile CurrentFile { get; set; }

	    /// <summary>
        /// Initializes a new instance of the <see cref="PlayerDetails"/> class.
        /// </summary>
        public PlayerDetails() { }

	    /// <summary>
	    /// Initializes a new instance of the <see cref="PlayerDetails"/> class.
	    /// </summary>
	    /// <param name="details">The details.</param>
	    private PlayerDetails(BasePlayerDetails details)
		    : base(details)
	    {
	    }

	    /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            // The base fields are copied by the base constructor; CurrentFile is shared by
            // reference, not cloned.
            return new PlayerDetails(this)
            {
                CurrentFile = this.CurrentFile
            };
        }
    }
}
