using System;

namespace Objects
{
    /// <summary>
    /// An attribute to assign a human readable to an enum, if there is no attribute the ToString function will be used
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class HumanReadableAttribute : Attribute
    {
        /// <summary>
        /// Empty by default, though the constructor always sets it, possibly to null.
        /// </summary>
        private string resourceName = String.Empty;

        /// <summary>
        /// The human readable name resource
        /// </summary>
        /// <value>
        /// The name of the resource.
        /// </value>
        public string ResourceName
        {
            get { return resourceName; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HumanReadableAttribute"/> class.
        /// </summary>
        /// <param name="ResourceName">Name of the resource.</param>
        public HumanReadableAttribute(string ResourceName)
        {
            // Only a resource name is stored; turning it into text is left to the caller.
            this.resourceName = ResourceName;
        }
    }
}
