/*
 * Three immutable EventArgs types carry the values passed to listener callbacks to event handlers.
 * Each constructor stores its arguments in private fields, and read-only properties return them
 * unchanged. Two types carry one string; the third carries a string and a bool.
 */
using System;

namespace Com.Amazon.Payments
{
    public class GetUserIdResponseFailedEventArgs : EventArgs
        {
                public GetUserIdResponseFailedEventArgs (string p0)
                {
                        this.p0 = p0;
                }

                /// <summary>
                /// There is no setter, so P0 keeps the constructor's value for the object's
                /// lifetime.
                /// </summary>
                string p0;
                public string P0 {
                        get { return p0; }
                }
        }
    public class GetUserIdResponseSuccessfulEventArgs : EventArgs
        {
                public GetUserIdResponseSuccessfulEventArgs (string p0, bool p1)
                {
                        this.p0 = p0;
                        this.p1 = p1;
                }

                string p0;
                public string P0 {
                        get { return p0; }
                }
                /// <summary>
                /// The bool is stored as given, next to the string.
                /// </summary>
                bool p1;
                public bool P1 {
                        get { return p1; }
                }
        }
    public class ItemDataResponseFailedEventArgs : EventArgs
        {
                public ItemDataResponseFailedEventArgs (string p0)
                {
                        this.p0 = p0;
                }

                string p0;
                public string P0 {
                        get { return p0; }
                }
        }
}
