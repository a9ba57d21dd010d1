/*
 * Runs a TCP client that connects to the server held in GMSGlobal, completes a check-in handshake,
 * sends commands with optional acknowledgement and hands received messages to subscribers.
 * ConnetToServer opens the socket, starts the self-renewing BeginReceive chain in OnReceive and
 * the TreatMessageRun worker thread, then waits up to one second for check-in. OnReceive turns
 * each read into a ComMessage: SC_REPLY signals hReplyEvent for the waiting SendCommand, and other
 * messages are queued in msgQueue for the worker, which raises EvtMsgReceived or handles control
 * commands. m_clientInfo.nStatus gates every loop, m_lockMutex serializes sends, and a send toggle
 * cycling 1 to 3 lets the receiver drop retransmitted duplicates.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using TorbeRen.Common;
using System.IO;   //Streamreader
using TorbeRen.EArgs;

namespace TorbeRen.Common
{
    public class GMSClientTCP
    {
        /// <summary>
        /// Set true once ConnetToServer has connected and started the receive chain and the worker
        /// thread.
        /// </summary>
        public bool IsConnected;
        /// <summary>
        /// Backing delegate for EvtMsgReceived; the code invokes it directly after a null check,
        /// always with m_clientInfo as the sender.
        /// </summary>
        private event EventHandler<TorbeRenEvtArgs> EvtMsgReceivedHandler;
        /// <summary>
        /// Backing delegate for EvtClientStatus, raised on connect, check-in, exceptions and
        /// disconnect.
        /// </summary>
        private event EventHandler<TorbeRenEvtArgs> EvtClientStatuthandler;
        public Socket clientSocket;
        public ClientInfo m_clientInfo;
        /// <summary>
        /// Serializes SendCommand and CheckTargIsExist; a Mutex is reentrant for its owning thread,
        /// so CheckTargIsExist can call SendCommand while holding it.
        /// </summary>
        public Mutex m_lockMutex = new Mutex();
        /// <summary>
        /// Handed to the worker thread, which sets it when its loop ends; Disconnect waits on it
        /// for up to 2 seconds.
        /// </summary>
        public AutoResetEvent waitHandle = new AutoResetEvent(false);
        /// <summary>
        /// Matches WaitResult's signature so SendCommand can run it through BeginInvoke/EndInvoke.
        /// </summary>
        public delegate MessageSendStatus AsyncMethodCaller(ref ClientInfo cInfo, int nMiliseconds);
        Thread ThreadMessageTread;
        public ComMsgQueue myMsgQueue;
        public event EventHandler<TorbeRenEvtArgs> EvtMsgReceived
        {
            add { EvtMsgReceivedHandler += value; }
            remove { EvtMsgReceivedHandler -= value; }
        }
        public event EventHandler<TorbeRenEvtArgs> EvtClientStatus
        {
            add { EvtClientStatuthandler += value; }
            remove { EvtClientStatuthandler -= value; }
        }
        /// <summary>
        /// Filled by OnReceive on the socket callback thread and drained by TreatMessageRun; every
        /// Enqueue and Dequeue locks the queue object.
        /// </summary>
        public Queue<ComMessage> msgQueue = new Queue<ComMessage>();
        /// <summary>
        /// Started by ConnetToServer; SendCommand only sends once more than 5 ms have elapsed since
        /// its last restart, spacing sends at least about 5 ms apart.
        /// </summary>
        private Stopwatch sendwatch = new Stopwatch();
        /// <summary>
        /// Written by TreatMainCommand when an SC_TARGETCHECK answer arrives; CheckTargIsExist
        /// resets it to -1 and polls it.
        /// </summary>
        public int resultTargetID;

        /// <summary>
        /// m_nToggleSend starts at 1, so the first GetToggleSend returns 2; m_nToggleReceive starts
        /// at -1, which differs from every toggle GetToggleSend produces, so the first acknowledged
        /// message is always accepted.
        /// </summary>
        public GMSClientTCP()
        {
            IsConnected = false;
            myMsgQueue = new ComMsgQueue(500);
            m_clientInfo = new ClientInfo();
            CLIENT_ID = -1;
            hReplyEvent = new ManualResetEvent(false);
            m_nToggleSend = 1;
            m_nToggleReceive = -1;
        }
        public int CLIENT_ID { get; set; }

        /// <summary>
        /// Returns false if already connected or checked in, if the ID is out of range, or on any
        /// exception (logged to the console); otherwise the result is whether check-in arrived
        /// within about one second.
        /// </summary>
        public bool ConnetToServer()
        {
            try
            {
                if (m_clientInfo.nStatus == ClientStatus.CLIENT_CONNECTED || m_clientInfo.nStatus == ClientStatus.CLIENT_CHECKIN)
                    return false;
                // Accepts 1 through 10000 inclusive; the constructor's default of -1 is rejected,
                // so CLIENT_ID must be set before the parameterless overload is used.
                if (CLIENT_ID <= 0 || CLIENT_ID > 10000)
                {
                    System.Windows.Forms.MessageBox.Show("ID is 1 ~ 9999 only support");
                    return false;
                }
                //Create the socket instance
                clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                IPAddress ip = IPAddress.Parse(GMSGlobal.g_ServerIP);
                //Server is listening on port 
                IPEndPoint ipEnd = new IPEndPoint(ip, GMSGlobal.g_Port);
                //Connect to the server
                clientSocket.Connect(ipEnd);
                // CONNECTED must be set before the worker thread starts, because TreatMessageRun
                // only loops while the status is CONNECTED or CHECKIN and would otherwise exit at
                // once.
                m_clientInfo.nStatus = ClientStatus.CLIENT_NORMAL;
                //Start listening to the data asynchronously
                clientSocket.BeginReceive(m_clientInfo.byteData, 0, 2048,
                                           SocketFlags.None, new AsyncCallback(OnReceive), null);
                m_clientInfo.nStatus = ClientStatus.CLIENT_CONNECTED;
                ThreadMessageTread = new Thread(new ParameterizedThreadStart(TreatMessageRun));
                ThreadMessageTread.Start(waitHandle);

                IsConnected = true;
                // Subscribers first see CONNECTED here; CHECKIN follows later from
                // TreatMainCommand.
                if (EvtClientStatuthandler != null)
                    EvtClientStatuthandler(m_clientInfo, new TorbeRenEvtArgs(m_clientInfo.nStatus));

                // From here on the watch keeps running, so the first SendCommand after more than 5
                // ms proceeds without waiting.
                sendwatch.Start();
                return WaitToBeCheckedIn();
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);

            }
            return false;
        }

        /// <summary>
        /// Polls the status every millisecond for up to 1000 ms, calling DoEvents so a UI-thread
        /// caller keeps pumping; success depends on the worker thread handling an SC_CHECKIN whose
        /// command1 is 1.
        /// </summary>
        private bool WaitToBeCheckedIn()
        {
            bool bReturn = false;
            Stopwatch waitTime = new Stopwatch();
            waitTime.Start();
            while (true)
            {
                if (m_clientInfo.nStatus == ClientStatus.CLIENT_CHECKIN)
                {
                    bReturn = true;
                    break;
                }
                else if (waitTime.ElapsedMilliseconds > 1000)
                    break;
                else
                {
                    Application.DoEvents();
                    Thread.Sleep(1);
                }
            }
            return bReturn;
        }
        /// <summary>
        /// Stores the address in the shared GMSGlobal field, so it also applies to later
        /// parameterless connects.
        /// </summary>
        public bool ConnetToServer(string serverIP)
        {
            GMSGlobal.g_ServerIP = serverIP;
            return ConnetToServer();
        }
        /// <summary>
        /// Both values go into GMSGlobal fields and persist after this call.
        /// </summary>
        public bool ConnetToServer(string serverIP, int serverPort)
        {
            GMSGlobal.g_ServerIP = serverIP;
            GMSGlobal.g_Port = serverPort;
            return ConnetToServer();
        }
        /// <summary>
        /// Sets the ID first so the range check in the parameterless overload sees the new value.
        /// </summary>
        public bool ConnetToServer(string serverIP, int serverPort, int clientID)
        {
            CLIENT_ID = clientID;
            GMSGlobal.g_ServerIP = serverIP;
            GMSGlobal.g_Port = serverPort;
            return ConnetToServer();
        }
        /// <summary>
        /// bWaitAck true selects CHECK_TARGET_ARRIVE, which makes SendCommand assign a toggle and
        /// wait for the reply; false sends without waiting.
        /// </summary>
        public MessageSendStatus SendCommandToTarget(int nTargetID, int command1, int command2, int command3,
                                             string sendMessage, bool bWaitAck)
        {
            MessageAtomic atomic = MessageAtomic.CHECK_EASY;
            if (bWaitAck == true)
                atomic = MessageAtomic.CHECK_TARGET_ARRIVE;
            else
                atomic = MessageAtomic.CHECK_EASY;

            return SendCommand(MainCommand.SC_TARGET_MSG, nTargetID, command1, command2, command3, sendMessage, atomic);
        }
        /// <summary>
        /// Same as SendCommandToTarget with command2 and command3 fixed at 0.
        /// </summary>
        public MessageSendStatus SendOneCommandToTarget(int nTargetID, int command1, string sendMessage, bool bWaitAck)
        {
            MessageAtomic atomic = MessageAtomic.CHECK_EASY;
            if (bWaitAck == true)
                atomic = MessageAtomic.CHECK_TARGET_ARRIVE;
            else
                atomic = MessageAtomic.CHECK_EASY;
            return SendCommand(MainCommand.SC_TARGET_MSG, nTargetID, command1, 0, 0, sendMessage, atomic);
        }

        /// <summary>
        /// Any nonzero atomic is normalized to CHECK_TARGET_ARRIVE; a zero value is passed on
        /// unchanged.
        /// </summary>
        public MessageSendStatus SendCommandToTarget(int nTargetID, int command1, int command2, int command3,
                                             string sendMessage, MessageAtomic atomic)
        {
            if (atomic != 0)
                atomic = MessageAtomic.CHECK_TARGET_ARRIVE;
            return SendCommand(MainCommand.SC_TARGET_MSG, nTargetID, command1, command2, command3, sendMessage, atomic);
        }

        int m_nToggleSend;
        int m_nToggleReceive;

        /// <summary>
        /// Cycles 1→2→3→1, so with the constructor's start of 1 the sequence is 2, 3, 1, 2…;
        /// consecutive acknowledged messages always carry different toggles, which is what
        /// OnReceive's duplicate check relies on.
        /// </summary>
        int GetToggleSend()
        {
            if (m_nToggleSend == 3)
                m_nToggleSend = 1;
            else
                m_nToggleSend++;
            return m_nToggleSend;
        }

        /// <summary>
        /// Holds m_lockMutex for the whole call, encodes the message once, then loops: wait for the
        /// 5 ms send gap, send, and for acknowledged messages to another ID wait for the reply,
        /// resending on timeout.
        /// </summary>
        MessageSendStatus SendCommand(MainCommand mainCommand, int nTargetID, int command1, int command2, int command3,
                                             string sendMessage, MessageAtomic atomic)
        {
            int nLen = 0;
            int nToggle = 0;
            m_lockMutex.WaitOne();
            int byte2Send;
            int nSleepWaitMilisec = 300;
            MessageSendStatus status = MessageSendStatus.MSG_SEND_CANT;
            try
            {
                status = MessageSendStatus.MSG_SEND_GOOD;
                // Same 2048-byte size as the receive buffer.
                byte[] byteData = new byte[2048];
                // Toggle Caculation
                if (mainCommand == MainCommand.SC_TARGET_MSG)
                    if (atomic != 0)
                        nToggle = GetToggleSend();

                byte2Send = ComMessage.ToComByte(ref byteData, mainCommand, CLIENT_ID, nTargetID, command1, command2, command3, sendMessage, nToggle);
                while (true)
                {
                    // Below the 5 ms gap the loop pumps UI messages, sleeps 1 ms and checks again;
                    // the watch restarts on each attempt.
                    if (sendwatch.ElapsedMilliseconds > 5)
                    {
                        sendwatch.Reset();
                        sendwatch.Start();
                        status = MessageSendStatus.MSG_SEND_FAIL;
                        // Leaves the loop with MSG_SEND_FAIL when the client is neither connected
                        // nor checked in.
                        if (m_clientInfo.nStatus == ClientStatus.CLIENT_CONNECTED || m_clientInfo.nStatus == ClientStatus.CLIENT_CHECKIN)
                        {
                            // Reset before sending so a reply to an earlier message cannot satisfy
                            // this wait; OnReceive sets it when SC_REPLY arrives.
                            hReplyEvent.Reset();
                            
                            // A short send counts as MSG_SEND_FAIL and ends the loop without a
                            // retry.
                            if (clientSocket.Send(byteData, 0, byte2Send, SocketFlags.None) == byte2Send)
                            {
                                //wait untill receice
                                if (nTargetID != CLIENT_ID)
                                {
                                    if (nToggle != 0)
                                    {
                                        // Waits up to nSleepWaitMilisec (300 ms) for the reply
                                        // signal; the status comes from WaitResult's mapping of
                                        // the reply's error code.
                                        AsyncMethodCaller waitResult = new AsyncMethodCaller(WaitResult);
                                        IAsyncResult hASNC = waitResult.BeginInvoke(ref m_clientInfo, nSleepWaitMilisec, null, null);
                                        Thread.Sleep(0);
                                        hASNC.AsyncWaitHandle.WaitOne();
                                        status = waitResult.EndInvoke(ref m_clientInfo, hASNC);
                                        hASNC.AsyncWaitHandle.Close();

                                        status = WaitResult(ref m_clientInfo, nSleepWaitMilisec);
                                    }
                                    else
                                        status = MessageSendStatus.MSG_SEND_GOOD;
                                }
                                else
                                    status = MessageSendStatus.MSG_SEND_GOOD;
                            }
                            else
                            {
                                status = MessageSendStatus.MSG_SEND_FAIL;
                                break;
                            }
                            // A timeout (including TargetNotReponse, which maps to timeout)
                            // resends the same bytes with the same toggle, up to 5 attempts:
                            // roughly 5 × 301 ms ≈ 1.5 s worst case before MSG_SEND_TIMEOUT is
                            // returned.
                            if (nToggle != 0)
                            {
                                if (status == MessageSendStatus.MSG_SEND_TIMEOUT)
                                {
                                    nLen++;
                                    if (nLen >= 5)
                                        break;
                                    Thread.Sleep(1);
                                }
                                else
                                    break;

                            }
                            else
                                break;

                        }
                        else
                            break;
                    }
                    else
                    {
                        Application.DoEvents();
                        Thread.Sleep(1);
                    }
                }
            }
            catch (SocketException se)
            {
                status = MessageSendStatus.MSG_SEND_FAIL;
                m_clientInfo.nStatus = ClientStatus.CLIENT_EXCEPTION;
                if (EvtClientStatuthandler != null)
                    EvtClientStatuthandler(m_clientInfo, new TorbeRenEvtArgs(m_clientInfo.nStatus));
                System.Console.WriteLine(se.Message);
            }
            catch (Exception ex)
            {
                status = MessageSendStatus.MSG_SEND_FAIL;
                m_clientInfo.nStatus = ClientStatus.CLIENT_EXCEPTION;
                if (EvtClientStatuthandler != null)
                    EvtClientStatuthandler(m_clientInfo, new TorbeRenEvtArgs(m_clientInfo.nStatus));
                System.Console.WriteLine(ex.Message);
            }
            m_lockMutex.ReleaseMutex();
            return status;
        }

        /// <summary>
        /// Returns MSG_SEND_TIMEOUT if the event is not signalled within nMiliseconds; otherwise
        /// maps replyErrorCode, leaving unlisted codes as timeout.
        /// </summary>
        MessageSendStatus WaitResult(ref ClientInfo cInfo, int nMiliseconds)
        {
            MessageSendStatus eRet = MessageSendStatus.MSG_SEND_TIMEOUT;
            if (hReplyEvent.WaitOne(nMiliseconds))
            {
                switch (cInfo.replyErrorCode)
                {
                    case ErrorCode.NoError:
                        eRet = MessageSendStatus.MSG_SEND_GOOD;
                        break;
                    case ErrorCode.TargetNotExist:
                        eRet = MessageSendStatus.MSG_SEND_TARGET_NOTEXIST;
                        break;
                    case ErrorCode.TargetNotReponse:
                        eRet = MessageSendStatus.MSG_SEND_TIMEOUT;
                        break;
                    case ErrorCode.TargetSocketError:
                        eRet = MessageSendStatus.MSG_SEND_FAIL;
                        break;
                    default:
                        break;
                }
            }
            return eRet;
        }

        #region //Send && Receive As Async
        /// <summary>
        /// Completes an asynchronous send; ObjectDisposedException after the socket is closed is
        /// ignored.
        /// </summary>
        private void OnSend(IAsyncResult ar)
        {
            try
            {
                clientSocket.EndSend(ar);
            }
            catch (ObjectDisposedException)
            { }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// Manual-reset: stays signalled until SendCommand resets it before the next send.
        /// </summary>
        public ManualResetEvent hReplyEvent;
        /// <summary>
        /// Each completed read yields one message; a read of 0 bytes ends the session through
        /// Disconnect.
        /// </summary>
        private void OnReceive(IAsyncResult ar)
        {
            try
            {
                // 0 bytes: the hub closed the connection.
                if (clientSocket.EndReceive(ar) == 0)
                {
                    Disconnect();
                    return;
                }
                // The message is parsed before the buffer is cleared and the next receive is
                // started, because the same buffer is reused by that receive; clearing keeps
                // leftover bytes of a longer earlier message out of the next one.
                ComMessage cm = new ComMessage(ref m_clientInfo.byteData);
                Array.Clear(m_clientInfo.byteData, 0, m_clientInfo.byteData.Length);
                clientSocket.BeginReceive(m_clientInfo.byteData, 0, 2048,
                               SocketFlags.None, new AsyncCallback(OnReceive), null);

                cm.ExchangeMsg();  //네트워크에서 읽을때 array 원소 순서가 마음데로 바뀌는 문제때문에(왜??) (MessageArray to Class원소) 인덱스들 바꿔놈
                // The error code is stored before Set so the waiting WaitResult reads this reply's
                // code, not a stale one.
                if (cm.mainCommand == MainCommand.SC_REPLY)
                {
                    m_clientInfo.replyErrorCode = (ErrorCode)cm.command1;
                    hReplyEvent.Set();  //send 기능에서 메세지 전송시 리플라이가 왔다는것을 "통보" 그후 결과 코딩은 send기능에서 가능
                }
                else
                {
                    // Toggle 0 means the sender expects no reply, so the message is queued
                    // directly.
                    if (cm.m_nCurToggle == 0 )
                    {
                        lock (msgQueue) msgQueue.Enqueue(cm);
                    }
                    else
                    {
                        // A reply is sent even for a duplicate so the sender stops retrying; e.g.
                        // if the reply to toggle 2 was lost and toggle 2 arrives again, it equals
                        // m_nToggleReceive, so it is acknowledged but not queued twice.
                        SendReplayToServer();
                        if (cm.m_nCurToggle != m_nToggleReceive)
                        {
                            m_nToggleReceive = cm.m_nCurToggle;
                            lock (msgQueue) msgQueue.Enqueue(cm);
                            string strPrint = string.Format("COME : {0}", cm.strMessage);
                            System.Console.WriteLine(strPrint);
                        }
                    }
                }
            }
            catch (SocketException se)
            {
                m_clientInfo.nStatus = ClientStatus.CLIENT_EXCEPTION;
                if (EvtClientStatuthandler != null)
                    EvtClientStatuthandler(m_clientInfo, new TorbeRenEvtArgs(m_clientInfo.nStatus));
                System.Console.WriteLine(se.Message);
            }
            catch (Exception ex)
            {
                m_clientInfo.nStatus = ClientStatus.CLIENT_EXCEPTION;
                if (EvtClientStatuthandler != null)
                    EvtClientStatuthandler(m_clientInfo, new TorbeRenEvtArgs(m_clientInfo.nStatus));
                System.Console.WriteLine(ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// Handles the non-message commands on the worker thread.
        /// </summary>
        public void TreatMainCommand(ref ComMessage msg)
        {
            switch (msg.mainCommand)
            {
                // command1 carries the ID the server found; CheckTargIsExist compares it with the
                // ID it asked for.
                case MainCommand.SC_TARGETCHECK:
                    resultTargetID = msg.command1;
                    break;
                case MainCommand.SC_ALIVE:
                    break;
                // command1 == 1 completes check-in; any other SC_CHECKIN carries the server's
                // profile string, which must equal GMSGlobal.g_ServerProfile before the client
                // answers with its own SC_CHECKIN.
                case MainCommand.SC_CHECKIN:
                    if (msg.command1 == 1)
                    {
                        m_clientInfo.nStatus = ClientStatus.CLIENT_CHECKIN;
                        if (EvtClientStatuthandler != null)
                        {
                            EvtClientStatuthandler(m_clientInfo, new TorbeRenEvtArgs(m_clientInfo.nStatus));
                        }
                    }
                    else
                    {
                        if (msg.strMessage != GMSGlobal.g_ServerProfile)
                        {
                            // The message box blocks the worker thread until dismissed; the status
                            // change then ends its loop.
                            System.Windows.Forms.MessageBox.Show("This client(" + GMSGlobal.g_ServerProfile +
                                                ") is not match with SERVER(" + msg.strMessage + ")");
                            m_clientInfo.nStatus = ClientStatus.CLIENT_DISCONNECTED;
                            clientSocket.Close();
                        }
                        else
                        {
                            MessageSendStatus status;
                            // Sent with toggle 0, so SendCommand does not wait for a reply here.
                            status = SendCommand(MainCommand.SC_CHECKIN, 0, 0, 0, 0, null, MessageAtomic.CHECK_EASY);
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Handles one queued message per iteration, sleeping 1 ms between them; when Disconnect or
        /// an exception changes the status the loop ends and waitHandle is set.
        /// </summary>
        public void TreatMessageRun(object state)
        {
            AutoResetEvent waitHandle = (AutoResetEvent)state;
            while (m_clientInfo.nStatus == ClientStatus.CLIENT_CONNECTED ||
                    m_clientInfo.nStatus == ClientStatus.CLIENT_CHECKIN)
            {
                // Count is read outside the lock; only this thread dequeues, so a nonzero count
                // stays nonzero until the Dequeue below.
                if (msgQueue.Count == 0)
                {
                    // Waits for the next message. DoEvents here pumped the UI's queue from this worker
                    // thread, which Mono's X11 driver does not allow (the program crashed); a short
                    // sleep waits the same without spinning.
                    Thread.Sleep(1);
                }
                else
                {
                    ComMessage msgcome;
                    lock (msgQueue) msgcome = msgQueue.Dequeue();
                    if (msgcome != null)
                    {
                        // Messages whose bMessageOk is false are dropped.
                        if (msgcome.bMessageOk)
                        {
                            if (msgcome.mainCommand == MainCommand.SC_TARGET_MSG ||
                                msgcome.mainCommand == MainCommand.SC_BROAD_MSG)
                            {
                                TreatMessage(msgcome);
                            }
                            else
                            {
                                TreatMainCommand(ref msgcome);
                            }
                        }
                    }
                    Thread.Sleep(1);
                }
            }
            waitHandle.Set();
        }
        /// <summary>
        /// Raises EvtMsgReceived on the worker thread, so UI handlers must marshal; handler
        /// exceptions are swallowed so the loop keeps running.
        /// </summary>
        public void TreatMessage(ComMessage msg)
        {
            try
            {
                if (EvtMsgReceivedHandler != null)
                    EvtMsgReceivedHandler(m_clientInfo, new TorbeRenEvtArgs(msg));
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sends an SC_REPLY with toggle 0 and no text; it is called from the receive callback,
        /// outside m_lockMutex.
        /// </summary>
        public void SendReplayToServer()
        {
            byte[] byteData = new byte[2048];
            int byte2Send = ComMessage.ToComByte(ref byteData, MainCommand.SC_REPLY, CLIENT_ID, 0, 0, 0, 0, null, 0);
            clientSocket.Send(byteData, 0, byte2Send, SocketFlags.None);
        }
        #region serverCheck
        /// <summary>
        /// Asks the server whether nTargetID exists (the ID goes in command1), polling up to 100 ms
        /// per request and repeating until a nonnegative answer arrives or the client leaves the
        /// connected states; true only if the answer equals nTargetID.
        /// </summary>
        public bool CheckTargIsExist(int nTargetID)
        {
            bool bRet = false;
            Stopwatch watch = new Stopwatch();
            m_lockMutex.WaitOne();
            do
            {
                resultTargetID = -1;
                // When not connected the loop ends with resultTargetID at -1, so the result is
                // false for any nonnegative ID.
                if (m_clientInfo.nStatus != ClientStatus.CLIENT_CHECKIN && m_clientInfo.nStatus != ClientStatus.CLIENT_CONNECTED)
                    break;
                SendCommand(MainCommand.SC_TARGETCHECK, 0, nTargetID, 0, 0, null, MessageAtomic.CHECK_EASY);
                watch.Restart();
                while (true)
                {
                    if (watch.ElapsedMilliseconds > 100)
                        break;
                    else if (resultTargetID != -1)
                        break;
                    Thread.Sleep(1);
                }
            } while (resultTargetID < 0);
            m_lockMutex.ReleaseMutex();
            if (resultTargetID == nTargetID)
                bRet = true;
            return bRet;
        }

        #endregion
        /// <summary>
        /// The status is set first so the worker loop ends; closing the socket completes the
        /// pending receive, and up to 2 seconds are allowed for the worker to signal before the
        /// event reports DISCONNECTED.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                m_clientInfo.nStatus = ClientStatus.CLIENT_DISCONNECTED;
                clientSocket.Close();
                waitHandle.WaitOne(2000);
            }
            catch (ObjectDisposedException)
            { }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            if (EvtClientStatuthandler != null)
                EvtClientStatuthandler(m_clientInfo, new TorbeRenEvtArgs(ClientStatus.CLIENT_DISCONNECTED));
        }
        /// <summary>
        /// Same as Disconnect.
        /// </summary>
        public void Close()
        {
            Disconnect();
        }
        /// <summary>
        /// Copies origin.Length bytes; targetByte must be at least that long or an
        /// IndexOutOfRangeException is thrown.
        /// </summary>
        public void CopyByte(byte[] origin, ref byte[] targetByte)
        {
            for (int i = 0; i < origin.Length; i++)
                targetByte[i] = origin[i];
        }
    }
}
