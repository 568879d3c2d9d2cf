/*
 * Callback contract for a SignalR hub connection's slowness, state changes and errors.
 */
using Microsoft.AspNet.SignalR.Client;

namespace Eltadex.SignalR.Client
{
    public interface IConnectionEventsListener
    {
        void HubConnectionSlow();

        void HubConnectionStateChanged(StateChange state);

        void HubError(System.Exception ex);
    }
}
