/*
 * Declares bit-flag enums for opening a SQLite connection and for table-creation options, whose
 * members combine with bitwise OR.
 */
#pragma warning disable 1591 // xml comments

using System;

namespace SQLite
{
    [Flags]
    public enum SQLiteOpenFlags {
        ReadOnly = 1, ReadWrite = 2, Create = 4, 
        NoMutex = 0x8000, FullMutex = 0x10000,
        SharedCache = 0x00020000, PrivateCache = 0x00040000,
        ProtectionComplete = 0x00100000,
        ProtectionCompleteUnlessOpen = 0x00200000,
        /// <summary>
        /// This value is ProtectionComplete | ProtectionCompleteUnlessOpen (0x100000 | 0x200000),
        /// so compare protection levels by equality, because HasFlag(ProtectionComplete) is also
        /// true for it.
        /// </summary>
        ProtectionCompleteUntilFirstUserAuthentication = 0x00300000,
        ProtectionNone = 0x00400000
    }
    
    [Flags]
    public enum CreateFlags {
        None = 0,
        ImplicitPK = 1,
        ImplicitIndex = 2,
        AllImplicit = 3,   // do both above
        
        AutoIncPK = 4
    }
}
#pragma warning restore 1591
