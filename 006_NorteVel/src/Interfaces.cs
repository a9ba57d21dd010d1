namespace NorteVel
{
    /// <summary>
    /// Observer of CSocketManager: receives each controller message routed to it.
    /// </summary>
    public interface ICtlMessage
    {
        void ProtocolMessage(string msg);
    }

    /// <summary>
    /// Receiver of FileSelect's choice (the clicked button's Tag text).
    /// </summary>
    public interface ISelType
    {
        void SelectType(string data);
    }
}
