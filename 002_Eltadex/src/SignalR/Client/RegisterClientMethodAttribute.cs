/*
 * Marks listener methods that SimpleHubConnection subscribes to and calls when the hub invokes
 * them.
 */
using System;

namespace Eltadex.SignalR.Client
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class RegisterClientMethodAttribute : Attribute
    {
    }
}
