/*
 * Shows a conveyor strip of picture boxes and reflects the board state reported by the machine.
 * GetConveyorState sends a state request over the shared socket, and a matching reply is passed to
 * PCBImage, which shows or hides the board picture and hands an inverted state to
 * Global.g_RemoteDB.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;


namespace NorteVel {
    public partial class UCConv : UserControl {
        #region Setup
        public UCConv() {
            InitializeComponent();
            InitImage();
        }
        private void InitImage() {
            // Inlet, outlet and both board pictures start hidden, so only the bare conveyor image
            // is visible until a state arrives.
            picInLet.Visible = false;
            picOutLet.Visible = false;
            picPCB.Visible = false;
            picPCB2.Visible = false;
        }
        public void GetConveyorState() {
            // The shared send buffer is cleared before the command is set, so no fields from an
            // earlier message go out with this request.
            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "P2060";

            // Nothing is sent unless both the socket client and the network flags are up.
            if (Define.SocketClientState && Define.NetWorkState == true) {
                string funcName = string.Empty;
                if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref funcName)) {
                    // Only a "P2061" reply with head "I12" is used, and its fifth received integer
                    // is taken as the conveyor state. A wrong head returns silently, while a wrong
                    // process message shows an error.
                    if (Global.g_Protocols.RCV_ProcessMsg == "P2061") {
                        if (Global.g_Protocols.RCV_HeadMsg != "I12") return;
                        PCBImage(Global.g_Protocols.MCS_RCV_INT[4]);

                    } else {
                        Global.MessageOpen("Receive InCorrect(Conveyor State)", Define.M_ERROR);
                    }
                }
            }
        }

        private delegate void ControlVisibleCallback(Control ctl, bool flag);
        /// <summary>
        /// Re-enters itself on the control's UI thread through Invoke when called from another
        /// thread, so visibility changes are safe to request from a socket or worker thread.
        /// </summary>
        private void ControlVisible(Control ctl, bool flag) {
            if (ctl.InvokeRequired)
            {
                ctl.Invoke(new ControlVisibleCallback(ControlVisible), new object[] { ctl, flag });
            }
            else
            {
                ctl.Visible = flag;
            }
        }
        public void PCBImage(int ConvState) {
            ControlVisible(picPCB, (ConvState.Equals(1) ? false : true));
            // Trace: 1 hides picPCB and stores 0. 0 shows it and stores 1. Any other value, such
            // as 2, shows it and stores 0.
            ConvState = (ConvState.Equals(0) ? 1 : 0);
            Global.g_RemoteDB.SetPCBState(ConvState);
        }

        #endregion
    }
}
