/*
 * Manages the TCP connection to the message server through GMSClientTCP and dispatches what
 * arrives. A message whose fifth character is '5' is handled on a new thread: P2365 becomes a lamp
 * state, and the rest go to the first registered observer. Every other message is parsed into
 * Global.g_Protocols and stored as the reply that the two-argument SendMessage polls for. Status
 * events keep the Define connection flags and the main form's indicator current, and reconnect
 * unless Define.SocketDisConnect is set. ConnectToServer must run before events arrive, since it
 * attaches the handlers.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using TorbeRen.Common;
using TorbeRen.EArgs;

namespace NorteVel
{
    #region Interface
    public abstract class CtlManagement
    {
        /// <summary>
        /// Observers are kept in registration order, and MessageReturn selects one by index.
        /// </summary>
        protected ArrayList arObservers = new ArrayList();

        protected CtlManagement()
        {

        }

        ~CtlManagement()
        {
            if (arObservers.Count != 0)
                arObservers.Clear();
        }

        public abstract void Register(ICtlMessage obj);
        public abstract void UnRegister(ICtlMessage obj);
        public abstract void MessageReturn(string str, int Command);
    }

    #endregion

    public class CSocketManager : CtlManagement
    {
        private GMSClientTCP g_ClientTCP;
        private string ReceiveMessage = string.Empty;

        System.Windows.Forms.Timer sockTimer = new System.Windows.Forms.Timer();         // 소켓 정기토신 타이머 정의  
        /// <summary>
        /// Private parser used only for lamp messages, kept apart from the global parsers.
        /// </summary>
        CProtocols m_Protocol = new CProtocols();

        public CSocketManager()
        {
            g_ClientTCP = new GMSClientTCP();
        }

        ~CSocketManager()
        {
            sockTimer.Stop();
            sockTimer.Dispose();
            Define.SocketClientState = false;
        }

        private void sockTimer_Tick(object sender, EventArgs e)
        {
            if (!Define.SocketClientState)
            {               
                ConnectToServer();
            }            
        }
               
        public bool ConnectToServer()
        {
            // Handlers are attached on each call. The reconnects in g_ClientTCP_EvtClientStatus
            // call the client directly and do not attach more.
            g_ClientTCP.EvtClientStatus += new EventHandler<TorbeRenEvtArgs>(g_ClientTCP_EvtClientStatus);
            g_ClientTCP.EvtMsgReceived += new EventHandler<TorbeRenEvtArgs>(g_ClientTCP_EvtMsgReceived);

            g_ClientTCP.CLIENT_ID = Define.myID;
            
            // SocketClientState becomes true only when the REGIST status event arrives, not from
            // this return value.
            return g_ClientTCP.ConnetToServer(Define.socketIP, 10002);
        }

        public void SocketDisconnected()
        {
            // Sets no Define flag itself; if the client then reports DISCONNECT,
            // Define.SocketDisConnect decides whether it reconnects.
            g_ClientTCP.Close();
            sockTimer.Stop();
            sockTimer.Dispose();
        }

        /// <summary>
        /// 메시지를 송신하고 수신 메시지를 리턴
        /// </summary>
        /// <returns>리턴 성공 실패</returns>
        public void SendMessage(string SendMes)
        {
            // Send without waiting; the fixed routing arguments go to the library as they are, and
            // the message is logged under "S" afterwards.
            g_ClientTCP.SendCommandToTarget(210, (int)eCommandLine.Line1, (int)eCommandID.DEFAULT, (int)eCommandType.DEFAULT, SendMes, MessageAtomic.BEGIN);
            CFileLog.SaveLogFile(Define.SocketLogPath, "S", SendMes);
        }

        /// <summary>
        /// 메시지를 송신하고 수신 메시지를 리턴
        /// </summary>
        /// <returns>리턴 성공 실패</returns>
        public bool SendMessage(string SendMes, ref string ReMes)
        {
            // Cleared before sending so the wait loop cannot take an earlier reply for this one.
            // The first non-'5' message received afterwards becomes ReMes.
            ReceiveMessage = string.Empty;
            g_ClientTCP.SendCommandToTarget(210, (int)eCommandLine.Line1, (int)eCommandID.DEFAULT, (int)eCommandType.DEFAULT, SendMes, MessageAtomic.BEGIN);
            Console.WriteLine("Send : " + SendMes);
            CFileLog.SaveLogFile(Define.SocketLogPath, "S", SendMes);
            // Blocks until a reply arrives or the timeout passes. On timeout Flag is false and
            // ReMes is empty.
            bool Flag = TimeOutCheck(DateTime.Now);
            
            ReMes = ReceiveMessage;           
            
            return Flag;
        }

        /// <summary>
        /// Time Out 을 체크하는 함수
        /// </summary>
        /// <param name="OldDate"></param>
        /// <returns></returns>
        private bool TimeOutCheck(DateTime OldDate)
        {
            int ScanTime = 0;
            bool bFlag = false;

            // Loops while elapsed whole seconds are at most Define.TimeOut; with TimeOut 3 it
            // gives up once 4 seconds have passed. DoEvents keeps the caller's window messages
            // flowing, and Sleep(1) avoids a busy spin.
            while (ScanTime <= Define.TimeOut)
            {
                Application.DoEvents();

                ScanTime = (DateTime.Now - OldDate).Seconds;

                if (ReceiveMessage != string.Empty)
                {
                    CFileLog.SaveLogFile(Define.SocketLogPath, "R", ReceiveMessage);
                    bFlag = true;
                    break;
                }

                Thread.Sleep(1);
            }

            return bFlag;
        }

        /// <summary>
        /// 데이터를 받았을 경우 리턴해주는 라이브러리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void g_ClientTCP_EvtMsgReceived(object sender, TorbeRenEvtArgs e)
        {
            try
            {
                ClientInfo client = (ClientInfo)sender;
                ComMessage cMes = (ComMessage)e.m_argsLParam;
                Console.WriteLine("R = " + cMes.strMessage);

                // The fifth character picks the path: '5' starts a thread for an unsolicited
                // message, and anything else is treated as a reply. A message shorter than five
                // characters throws here and is only written to the console.
                if (cMes.strMessage.Substring(4, 1) == "5")
                {
                    if (cMes.strMessage.Substring(0, 5) == "M1045") //보전풀림
                    {
                        System.Threading.Thread thdMsg = new System.Threading.Thread(SpecialThreadMessage);
                        thdMsg.Name = "MachineButton";
                        thdMsg.Start(cMes.strMessage);
                    }

                    else if (cMes.strMessage.Substring(0, 5) == "P2365") //램프얻기
                    {
                        System.Threading.Thread thdMsg = new System.Threading.Thread(LampThreadMessage);
                        thdMsg.Name = "LampThread";
                        thdMsg.Start(cMes.strMessage);
                    }

                    else
                    {
                        System.Threading.Thread thdMsg = new System.Threading.Thread(ThreadMessage);
                        thdMsg.Start(cMes.strMessage);
                    }
                    // Returning here keeps unsolicited messages out of ReceiveMessage, so they
                    // never satisfy a waiting SendMessage.
                    return; // 쓰레드 사용시 return 무조건 필요
                }

                Global.g_Protocols.ReceiveClearData();
                Global.g_Protocols.ReceiveCommandParse(cMes.strMessage);
                // Set after parsing, so a waiting SendMessage that sees it can already read the
                // parsed fields from Global.g_Protocols.
                ReceiveMessage = cMes.strMessage;
            }
            catch (Exception a)
            {
                Console.WriteLine("Receive Protocols : " + a.Message);
            }
        }

        private void LampThreadMessage(object msg) //램프 상태
        {
            m_Protocol.ReceiveClearData();
            m_Protocol.ReceiveCommandParse(msg.ToString());

            int i = m_Protocol.MCS_RCV_INT[0];
            int j = m_Protocol.MCS_RCV_INT[1];
            int k = m_Protocol.MCS_RCV_INT[2];
            int tmp = 0;

            // All three flags zero means idle. Otherwise later checks override earlier ones: i=1
            // with k=1 ends GREEN, and i=1 alone gives BLACK. If none is 1 but not all are zero,
            // tmp stays 0 and 0 is passed.
            if (i == 0 && j == 0 && k == 0)   // 점등램프  0-싸이렌
            {
                Global.g_RemoteDB.SetState((int)Define.LampState.IDLE);
                return;
            }
            if (i == 1)
                tmp = (int)Define.LampState.BLACK;
            if (j == 1)
                tmp = (int)Define.LampState.RED;
            if (k == 1)
                tmp = (int)Define.LampState.GREEN;
            Global.g_RemoteDB.SetState(tmp);
        }

        private void SpecialThreadMessage(object Mes)
        {
            MessageReturn(Mes.ToString(), 0);
        }

        /// <summary>
        /// Synchronized locks on this instance, so general unsolicited messages reach the observer
        /// one at a time. The M1045 and P2365 threads do not take this lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        private void ThreadMessage(object Mes)
        {
            MessageReturn(Mes.ToString(), 0);
        }

        /// <summary>
        /// 서버 접속 상태를 받았을 경우 라이브러리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void g_ClientTCP_EvtClientStatus(object sender, TorbeRenEvtArgs e)
        {
            // CONNECTED sets the check-in flag and REGIST the client flag that sockTimer_Tick
            // tests. The three failure statuses clear both flags and reconnect to the same address
            // and port unless SocketDisConnect is set. DISCONNECT updates the form's indicator
            // even then, while CONNECT_FAIL never does.
            switch ((ClientStatus)e.m_argsLParam)
            {
                case ClientStatus.CONNECTED :
                    Define.SocketCheckInState = true;
                    Global.g_MainForm.SocketStatus(true);//Line마다 다름
                    break;
                case ClientStatus.REGIST:
                    Define.SocketClientState = true;
                    Global.g_MainForm.SocketStatus(true);//Line마다 다름
                    break;
                case ClientStatus.DISCONNECT:
                    if (!Define.SocketDisConnect)
                    {
                        Define.SocketClientState = false;
                        Define.SocketCheckInState = false;
                        g_ClientTCP.ConnetToServer(Define.socketIP, 10002);                     
                    }
                    Global.g_MainForm.SocketStatus(false);
                    break;
                case ClientStatus.CONNECT_FAIL:
                    if (!Define.SocketDisConnect)
                    {
                        Define.SocketClientState = false;
                        Define.SocketCheckInState = false;
                        g_ClientTCP.ConnetToServer(Define.socketIP, 10002);
                    }
                    break;
                case ClientStatus.UNREGIST:
                    if(!Define.SocketDisConnect)
                    {
                        Define.SocketClientState = false;
                        Define.SocketCheckInState = false;
                        Global.g_MainForm.SocketStatus(false);
                        g_ClientTCP.ConnetToServer(Define.socketIP, 10002);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Order matters: MessageReturn is called with index 0, so only the first registered
        /// observer receives unsolicited messages.
        /// </summary>
        public override void Register(ICtlMessage obj)
        {
            arObservers.Add(obj);
        }

        public override void UnRegister(ICtlMessage obj)
        {
            arObservers.Remove(obj);
        }

        /// <summary>
        /// Command is an index into the observer list, not a message code; an index past the list
        /// end is ignored.
        /// </summary>
        public override void MessageReturn(string str, int Command)
        {
            if (Command >= arObservers.Count)
                return;
            ICtlMessage obj = (ICtlMessage)arObservers[Command];
            obj.ProtocolMessage(str);
        }
    }
}
