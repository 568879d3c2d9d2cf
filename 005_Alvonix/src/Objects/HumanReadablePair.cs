namespace Objects
{
    /// <summary>
    /// A convenient class to assign human readable names to any object
    /// </summary>
    public class HumanReadablePair
    {
        /// <summary>
        /// The value is held as object, so value types are boxed and callers must cast back.
        /// </summary>
        object value;
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        /// <summary>
        /// No check links the name to the value; either may be null.
        /// </summary>
        string humanReadableName;
        /// <summary>
        /// Gets or sets the name of the human readable.
        /// </summary>
        /// <value>
        /// The name of the human readable.
        /// </value>
        public string HumanReadableName
        {
            get { return humanReadableName; }
            set { humanReadableName = value; }
        }
    }
}
