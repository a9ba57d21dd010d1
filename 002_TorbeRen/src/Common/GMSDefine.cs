using System.Collections.Generic;

namespace TorbeRen.Common
{
    /// <summary>
    /// Hub address and the profile name a client must share with the hub to check in.
    /// </summary>
    public static class GMSGlobal
    {
        public static string g_ServerIP = "127.0.0.1";
        public static int g_Port = 10002;
        public static string g_ServerProfile = "GMS";
    }

    public enum MainCommand
    {
        SC_TARGET_MSG = 0,
        SC_BROAD_MSG,
        SC_REPLY,
        SC_TARGETCHECK,
        SC_ALIVE,
        SC_CHECKIN
    }

    /// <summary>
    /// Sent back in command1 of SC_REPLY.
    /// </summary>
    public enum ErrorCode
    {
        NoError = 0,
        TargetNotExist,
        TargetNotReponse,
        TargetSocketError
    }

    /// <summary>
    /// CHECK_EASY (0) sends without waiting; any other value waits for the target's reply.
    /// </summary>
    public enum MessageAtomic
    {
        CHECK_EASY = 0,
        CHECK_TARGET_ARRIVE,
        BEGIN
    }

    public enum MessageSendStatus
    {
        MSG_SEND_CANT = 0,
        MSG_SEND_GOOD,
        MSG_SEND_FAIL,
        MSG_SEND_TIMEOUT,
        MSG_SEND_TARGET_NOTEXIST
    }

    /// <summary>
    /// The client's states, raised through GMSClientTCP.EvtClientStatus. The second names are the
    /// ones the applications switch on: CONNECTED (socket open), REGIST (checked in),
    /// CONNECT_FAIL (socket error), DISCONNECT, UNREGIST (not checked in).
    /// </summary>
    public enum ClientStatus
    {
        CLIENT_NORMAL = 0,
        CLIENT_CONNECTED,
        CLIENT_CHECKIN,
        CLIENT_EXCEPTION,
        CLIENT_DISCONNECTED,
        UNREGIST = CLIENT_NORMAL,
        CONNECTED = CLIENT_CONNECTED,
        REGIST = CLIENT_CHECKIN,
        CONNECT_FAIL = CLIENT_EXCEPTION,
        DISCONNECT = CLIENT_DISCONNECTED
    }

    /// <summary>
    /// The client's state, its receive buffer and the error code of the last SC_REPLY; it is the
    /// sender of the client's events.
    /// </summary>
    public class ClientInfo
    {
        public ClientStatus nStatus = ClientStatus.CLIENT_NORMAL;
        public byte[] byteData = new byte[2048];
        public ErrorCode replyErrorCode = ErrorCode.NoError;
    }

    public class ComMsgQueue : Queue<ComMessage>
    {
        public ComMsgQueue(int nCapacity)
            : base(nCapacity)
        {
        }
    }
}
