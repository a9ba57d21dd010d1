/*
 * Receives unsolicited messages from the socket layer and routes each one by its five-character
 * process code. ProtocolMessage logs the message and parses it into the shared
 * Global.g_Interruptprotocol parser. It then reads an error type and code from the parsed
 * integers. Depending on the code and the type, it forwards the raw text to the main form as a
 * WM_COPYDATA window message, passes type and code to Global.InterruptMessageOpen, does both, or
 * drops the message. The constructor registers this object with Global.g_Socket and installs the
 * parser that ProtocolMessage depends on, and the finalizer undoes both.
 */
using System;

namespace NorteVel
{
    /// <summary>
    /// CSocketManager reaches this class through MessageReturn with index 0, so it gets unsolicited
    /// messages only while it is the first observer registered with Global.g_Socket.
    /// </summary>
    public class CInterruptProtocols : ICtlMessage
    {
        /// <summary>
        /// Win32 message id for WM_COPYDATA. Sent with SendMessage, it blocks the caller until the
        /// target window has processed the data.
        /// </summary>
        private const uint WM_COPYDATA = 0x004A;

        /// <summary>
        /// Overwritten on each ProtocolMessage call from the parsed integers; the camera snapshot
        /// cases re-read them from other positions.
        /// </summary>
        int ErrorType;
        int ErrorCode;
        /// <summary>
        /// Written only when a V4085 message is handled.
        /// </summary>
        int ErrorSubCode;
        /// <summary>
        /// Signature that lets ReturnHadle re-run itself on the form's UI thread through
        /// Control.Invoke.
        /// </summary>
        private delegate IntPtr ReturnHadleCallBack(Main prodMain);

        public CInterruptProtocols()
        {
            // Adds this object to the socket manager's observer list. Its position in that list
            // decides whether MessageReturn with index 0 reaches it.
            Global.g_Socket.Register(this);
            // ProtocolMessage works on this global rather than a field, so any other code that
            // reads Global.g_Interruptprotocol shares the same parsed state.
            Global.g_Interruptprotocol = new CProtocols();
        }

        ~CInterruptProtocols()
        {
            // A finalizer runs on the garbage collector's finalizer thread at an unspecified time,
            // so this cleanup is not tied to when the object stops being used.
            Global.g_Socket.UnRegister(this);
            Global.g_Interruptprotocol = null;
        }

        private void WinSendMessage(string Mes)
        {
            // Sends the raw message synchronously to the main form, so the call returns only after
            // the form's window procedure has handled it. cbData counts two bytes per character,
            // the UTF-16 size without a terminator; "M1105 I2 0 1" has 12 characters, giving 24.
            Win32API.COPYDATASTRUCT copyData = new Win32API.COPYDATASTRUCT();
            copyData.dwData = IntPtr.Zero;
            copyData.cbData = (uint)(Mes.Length * 2);
            copyData.lpData = Mes;
            // The handle goes through ReturnHadle because this runs on a worker thread started by
            // CSocketManager, and WinForms expects Handle to be read on the thread that owns the
            // control.
            IntPtr MainHandle = ReturnHadle(Global.g_MainForm);
            Win32API.SendMessage(MainHandle, WM_COPYDATA, IntPtr.Zero, ref copyData);
        }

        private IntPtr ReturnHadle(Main prodMain)
        {
            // Off the UI thread, Invoke re-enters this same method on the form's thread and blocks
            // until it returns. That second call sees InvokeRequired false and reads Handle
            // directly.
            if (prodMain.InvokeRequired)
            {
                return (IntPtr)prodMain.Invoke(new ReturnHadleCallBack(ReturnHadle), prodMain);
            }
            else
            {
                return prodMain.Handle;
            }
        }

        public void ProtocolMessage( string msg)
        {
            // Logged under "R" before parsing, so the log keeps the message even if later steps
            // fail.
            CFileLog.SaveLogFile(Define.SocketLogPath, "R", msg);

            // Clearing resets the code, the header and the type/count lists but not the value
            // arrays, so slots this message does not fill keep values from earlier messages.
            Global.g_Interruptprotocol.ReceiveClearData();
            Global.g_Interruptprotocol.ReceiveCommandParse(msg);

            // Default layout: the first integer is the error type and the second the error code.
            // For example, "P2025 I2 3 17" gives ErrorType 3 and ErrorCode 17. A message with no
            // header, no integers or a body count mismatch leaves earlier values here.
            ErrorType = Global.g_Interruptprotocol.MCS_RCV_INT[0];
            ErrorCode = Global.g_Interruptprotocol.MCS_RCV_INT[1];

            // Codes with no case here fall to default and are dropped after logging. P2295, V4135,
            // V4145, V4155, I5475 and P2305 are also consumed with no action.
            switch (Global.g_Interruptprotocol.RCV_ProcessMsg)
            {
                case "M1105": //상태확인 
                    WinSendMessage(msg);
                    break;
                case "P2395": //상태확인
                    WinSendMessage(msg);
                    break;
                case "P2295": //TRAY 확인된자재 보고
                    break;
                // The type switches below share a pattern. EmgStop and MovingError end with no
                // action, named types go to InterruptMessageOpen, and any other type is forwarded
                // to the form. CallHelper here does both, and it forwards first so the form has
                // handled the message before InterruptMessageOpen is called.
                case "M1585": //CONDITION 명령 실행 결과(자재수령 완료)
                    switch (ErrorType)
                    {
                        // Stacked labels: EmgStop falls through to MovingError's break, so both
                        // types are ignored.
                        case (int)Define.ErrorType.EmgStop:
                        case (int)Define.ErrorType.MovingError:
                            break;
                        case (int)Define.ErrorType.CallHelper:
                            WinSendMessage(msg);
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.ManualMsg:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.AutoEnd:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.AlarmOccur:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        // Reached for any ErrorType value that matches none of the labels above.
                        default:
                            WinSendMessage(msg);
                            break; 
                    }
                    break;
                case "V4135": //스냅샷실행 보고(캠1)
                    break;
                case "V4145": //스냅샷 실행 보고(캠2)
                    break;
                case "V4155": //스냅샷 실행 보고(캠3)
                    break;
                case "P2035": //CONDITION 명령 실행결과(TRAY배출 완료)
                    // There is no type switch here, so every P2035 calls InterruptMessageOpen,
                    // even for EmgStop or MovingError.
                    Global.InterruptMessageOpen(ErrorType, ErrorCode);
                    break;
                case "P2055": //TRAY 인계완료
                    WinSendMessage(msg);
                    break;
                case "P2065": //TRAY 미인계 요청
                    WinSendMessage(msg);
                    break;
                case "P2285": //TRAY 미인계 요청
                    WinSendMessage(msg);
                    break;
                case "P2075": //자재 미인계
                    WinSendMessage(msg);
                    break;
                case "P2185": //자재인계
                    WinSendMessage(msg);
                    break;
                case "P2195": //TRAY 인계요청
                    WinSendMessage(msg);
                    break;
                case "P2135": //자재인계완료 보고
                    WinSendMessage(msg);
                    break;
                case "P2145": //TRAY 인계완료 보고
                    WinSendMessage(msg);
                    break;
                case "P2155": //자재 미인계 보고
                    WinSendMessage(msg);
                    break;
                case "P2165": //TRAY 미인계 보고
                    WinSendMessage(msg);
                    break;
                case "A3725": //TRAY 높이 측정 보고
                    WinSendMessage(msg);
                    break;
                case "M1095": //준비 완료
                    WinSendMessage(msg);
                    break;
                case "I5475": //LOT 작업시작
                    break;
                case "M1045": //보전풀림 완료
                    WinSendMessage(msg);
                    break;
                case "P2305": //현장자재 제거완료
                    break;
                case "O7025": //제거완료(OP >> QA)
                    // Routed like M1585, except that CallHelper only calls InterruptMessageOpen
                    // and does not forward the message.
                    switch (ErrorType)
                    {
                        case (int)Define.ErrorType.EmgStop:
                        case (int)Define.ErrorType.MovingError:
                            break;
                        case (int)Define.ErrorType.CallHelper:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.ManualMsg:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.AutoEnd:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.AlarmOccur:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        default:
                            WinSendMessage(msg);
                            break;
                    }
                    break;
                case "M1015": //보전조임
                    // Only CallHelper and ManualMsg go to InterruptMessageOpen here. AutoEnd and
                    // AlarmOccur are forwarded to the form instead.
                    switch (ErrorType)
                    {
                        case (int)Define.ErrorType.EmgStop:
                        case (int)Define.ErrorType.MovingError:
                            break;
                        case (int)Define.ErrorType.CallHelper:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.ManualMsg:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.AutoEnd:
                            WinSendMessage(msg);
                            break;
                        case (int)Define.ErrorType.AlarmOccur:
                            WinSendMessage(msg);
                            break;
                        default:
                            WinSendMessage(msg);
                            break;
                    }
                    break;
                case "A3005": //힌지각도조절 범위 확인
                    // Routed exactly as M1015.
                    switch (ErrorType)
                    {
                        case (int)Define.ErrorType.EmgStop:
                        case (int)Define.ErrorType.MovingError:
                            break;
                        case (int)Define.ErrorType.CallHelper:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.ManualMsg:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.AutoEnd:
                            WinSendMessage(msg);
                            break;
                        case (int)Define.ErrorType.AlarmOccur:
                            WinSendMessage(msg);
                            break;
                        default:
                            WinSendMessage(msg);
                            break;
                    }
                    break;
                // A3105 falls through to A3075 and shares its routing. With no AutoEnd or
                // AlarmOccur labels, those types reach default and are forwarded.
                case "A3105": //GImpact 결과알림
                case "A3075": //힌지조이기
                    switch (ErrorType)
                    {
                        case (int)Define.ErrorType.EmgStop:
                        case (int)Define.ErrorType.MovingError:
                            break;
                        case (int)Define.ErrorType.CallHelper:
                            WinSendMessage(msg);
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.ManualMsg:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        default:
                            WinSendMessage(msg);
                            break;
                    }
                    break;
                // M1012 falls through to A3002. Both are forwarded whatever the error type.
                case "M1012": //보전결합
                case "A3002": //힌지각도측정
                    WinSendMessage(msg);
                    break;
                case "M1005": //Machine Dock
                    WinSendMessage(msg);
                    break;
                case "P2025": //CONDITION 명령 실행결과(TRAY인입 완료)
                    // The widest switch, which also handles air-pressure and tool types.
                    // ToolLifeOver passes the literal 6 in place of ErrorType, so
                    // InterruptMessageOpen receives 6 whatever ToolLifeOver's own value is.
                    switch (ErrorType)
                    {
                        case (int)Define.ErrorType.EmgStop:
                        case (int)Define.ErrorType.MovingError:
                            break;
                        case (int)Define.ErrorType.AirPressure:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.ToolLifeOver:
                            Global.InterruptMessageOpen(6, ErrorCode);
                            break;
                        case (int)Define.ErrorType.ToolStop:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.ToolError:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.CallHelper:
                            WinSendMessage(msg);
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.ManualMsg:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.AutoEnd:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.AlarmOccur:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        default:
                            WinSendMessage(msg);
                            break;
                    }
                    break;
                case "P2205": //TRAY 배출실행 결과
                    // Every branch here forwards the message, including EmgStop and MovingError,
                    // which the other switches ignore. CallHelper also calls InterruptMessageOpen
                    // after forwarding.
                    switch (ErrorType)
                    {
                        case (int)Define.ErrorType.EmgStop:
                        case (int)Define.ErrorType.MovingError:
                        case (int)Define.ErrorType.AlarmOccur:
                        case (int)Define.ErrorType.ManualMsg:
                        case (int)Define.ErrorType.AutoEnd:
                            WinSendMessage(msg);
                            break;
                        case (int)Define.ErrorType.CallHelper:
                            WinSendMessage(msg);
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        default:
                            WinSendMessage(msg);
                            break;
                    }
                    break;
                case "P2245": //TRAY 배출완료
                case "P2645": //현장자재 배출완료
                case "P2705": //TRAY 미인계요청
                    WinSendMessage(msg);
                    break;
                case "A3625": //힌지캡 자재 판독 요청
                case "A3615": //힌지캡 자재 판독 결과
                    WinSendMessage(msg);
                    break;
                case "P2605": //TRAY 자재인입완료요청
                    WinSendMessage(msg);
                    break;
                // Snapshot codes use a different layout: camera number first, then type and code,
                // plus a sub-code in the fourth slot for V4085. For example, "V4085 I4 2 5 9 1"
                // sets camera 2, ErrorType 5, ErrorCode 9 and ErrorSubCode 1, replacing the values
                // read before the switch.
                case "V4085": //스냅샷실행
                case "V4185": //스냅샷실행
                    // Define.cameraNumber is a static value written here, so any other reader sees
                    // the camera of the latest snapshot message handled.
                    Define.cameraNumber = Global.g_Interruptprotocol.MCS_RCV_INT[0];
                    ErrorType = Global.g_Interruptprotocol.MCS_RCV_INT[1];
                    ErrorCode = Global.g_Interruptprotocol.MCS_RCV_INT[2];
                    // V4185 shares this case but reads no sub-code, so ErrorSubCode keeps its
                    // earlier value for it.
                    if (Global.g_Interruptprotocol.RCV_ProcessMsg == "V4085")
                        ErrorSubCode = Global.g_Interruptprotocol.MCS_RCV_INT[3];

                    switch (ErrorType)
                    {
                        case (int)Define.ErrorType.EmgStop:
                        case (int)Define.ErrorType.MovingError:
                            break;
                        case (int)Define.ErrorType.CallHelper:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        // AirPressure falls through to AutoEnd. Both forward first and then call
                        // InterruptMessageOpen, so the form handles the message before that call.
                        case (int)Define.ErrorType.AirPressure:
                        case (int)Define.ErrorType.AutoEnd:
                            WinSendMessage(msg);
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.AlarmOccur:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        default:
                            WinSendMessage(msg);
                            break;
                    }
                    break;
                // Reads the same three slots as V4085 but no sub-code. AirPressure, AutoEnd and
                // AlarmOccur only call InterruptMessageOpen and do not forward.
                case "V4075": //스냅샷실행
                case "V4175": //스냅샷실행
                    Define.cameraNumber = Global.g_Interruptprotocol.MCS_RCV_INT[0];
                    ErrorType = Global.g_Interruptprotocol.MCS_RCV_INT[1];
                    ErrorCode = Global.g_Interruptprotocol.MCS_RCV_INT[2];

                    switch (ErrorType)
                    {
                        case (int)Define.ErrorType.EmgStop:
                        case (int)Define.ErrorType.MovingError:
                            break;
                        case (int)Define.ErrorType.CallHelper:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.AirPressure:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.AutoEnd:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.AlarmOccur:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        default:
                            WinSendMessage(msg);
                            break;
                    }
                    break;
                // Reads and routes exactly like the V4075/V4175 case.
                case "V4065": //스냅샷실행
                case "V4165": //스냅샷실행
                    Define.cameraNumber = Global.g_Interruptprotocol.MCS_RCV_INT[0];
                    ErrorType = Global.g_Interruptprotocol.MCS_RCV_INT[1];
                    ErrorCode = Global.g_Interruptprotocol.MCS_RCV_INT[2];

                    switch (ErrorType)
                    {
                        case (int)Define.ErrorType.EmgStop:
                        case (int)Define.ErrorType.MovingError:
                            break;
                        case (int)Define.ErrorType.CallHelper:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.AirPressure:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.AutoEnd:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        case (int)Define.ErrorType.AlarmOccur:
                            Global.InterruptMessageOpen(ErrorType, ErrorCode);
                            break;
                        default:
                            WinSendMessage(msg);
                            break;
                    }
                    break;
                case "M1905": //커버 제거 완료
                    // Every M1905 calls InterruptMessageOpen with the default-layout type and
                    // code, with no type filter.
                    Global.InterruptMessageOpen(ErrorType, ErrorCode);
                    break;
                default:
                    break;
            }
        }
    }
}
