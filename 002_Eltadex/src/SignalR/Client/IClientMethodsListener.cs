namespace Eltadex.SignalR.Client
{
    /// <summary>
    /// Receives the hub's calls to the client: its public methods marked with
    /// RegisterClientMethodAttribute are found by name and invoked with the call's arguments.
    /// </summary>
    public interface IClientMethodsListener
    {
    }
}
