using System.Collections.Generic;

namespace Objects
{
    /// <summary>
    /// Values the app uses when the server has not supplied its own.
    /// </summary>
    public static class Consts
    {
        /// <summary>
        /// Font sizes offered while offline, when the server's list is not available. It holds
        /// MobileUserSettings' default DocumentFontSize (20), so the current size is always in
        /// the list.
        /// </summary>
        public static readonly List<int> OFFLINE_ALLOWED_FONT_SIZES = new List<int> { 14, 16, 18, 20, 22, 24, 28, 32 };
    }
}
