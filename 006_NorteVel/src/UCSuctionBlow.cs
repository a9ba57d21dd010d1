/*
 * Switches suction and blow for head 1 by sending request messages through the shared
 * Global.g_Protocols and Global.g_Socket, and shows the state read back. A click raises
 * OnBTNEvent(false), sends the switch request through SuctionBlow, waits, rereads the state
 * through BTNRefresh, and then raises OnBTNEvent(true). Each button caption names the value the
 * next click sends, and BTNRefresh flips the captions from the state read back. EnableButton
 * toggles both buttons and marshals to the UI thread when needed.
 */
using System;
using System.Windows.Forms;
using System.Media;
using System.Threading;

namespace NorteVel
{
    public partial class UCSuctionBlow : UserControl
    {
        private delegate void ControlVisibleCallback(Control ctl, Boolean flag);

        public delegate void OnBTNEventHandler(bool bState);
        public event OnBTNEventHandler OnBTNEvent;

        public UCSuctionBlow()
        {
            InitializeComponent();
        }

        #region - Control Invoke -
        /// <summary>
        /// 컨트롤 Enabled 적용
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="flag"></param>
        private void ControlEnable(Control ctl, Boolean flag)
        {
            if (ctl.InvokeRequired)
            {
                ControlVisibleCallback d = new ControlVisibleCallback(ControlEnable);
                ctl.Invoke(d, new object[] { ctl, flag });
            }
            else
            {
                ctl.Enabled = flag;
            }
        }

        /// <summary>
        /// 스레드 부하 방지 위해 필요한 버튼들 enable
        /// </summary>
        /// <param name="bState"></param>
        public void EnableButton(bool bState)
        {
            ControlEnable(BTN_H1_Suction, bState);
            ControlEnable(BTN_H1_Blow, bState);
        }

        #endregion
        

        #region - Buttom Click -

        private void BTN_H_Click(object sender, EventArgs e)
        {
            OnBTNEvent(false); // 스레드 방지 모든 버튼 비활성화

            Button btn = (Button)sender;

            // The Tag encodes head and command. A value below 10 means suction for head Tag, and
            // 10 to 19 means blow for head Tag-10. For example, BTN_H1_Blow's Tag of 11 gives head
            // 1, command 2. Tags of 20 or more send nothing but still trigger a refresh.
            if (Convert.ToInt32(btn.Tag) < 10)
                SuctionBlow(Convert.ToInt32(btn.Tag), 1, btn.Text);//btn.Tag == Head
            else if (Convert.ToInt32(btn.Tag) < 20)
                SuctionBlow(Convert.ToInt32(btn.Tag) - 10, 2, btn.Text);

            // Blocks the UI thread for 200 ms before reading the state back.
            Thread.Sleep(200);
            this.BTNRefresh();

            OnBTNEvent(true); // 스레드 방지 모든 버튼 활성화
        }

        #endregion

        #region - Function -

        /// <summary>
        /// Suction.Blow
        /// </summary>
        /// <param name="Head"> 1, 2 </param>
        /// <param name="cmd">1 :suction , 2: blow</param>
        /// <param name="str">"On" , "Off"</param>
        /// <returns></returns>
        private bool SuctionBlow(int Head, int cmd, string str)
        {
            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "I5020";
            Global.g_Protocols.SND_HeadMsg = "I4";

            // The body is four integers: 1, head, command, then 1 when the caption is "On" and 0
            // otherwise.
            Global.g_Protocols.SND_BODY_ARRAY.Add(1);
            Global.g_Protocols.SND_BODY_ARRAY.Add(Head);
            Global.g_Protocols.SND_BODY_ARRAY.Add(cmd);
            Global.g_Protocols.SND_BODY_ARRAY.Add(str == "On" ? 1 : 0);            

            if (!Define.SocketClientState || !Define.NetWorkState) return false;

            string strMessage = string.Empty;
            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref strMessage))
            {
                #region -Command Check-

                // Only a reply code of I5021 counts as success, and BTN_H_Click ignores the
                // result.
                if (Global.g_Protocols.RCV_ProcessMsg == "I5021")
                {

                }

                else return false;

                #endregion
            }
            return true;
        }

        /// <summary>
        /// 버튼 업데이트 갱신
        /// </summary>
        /// <returns></returns>
        private bool BTNRefresh()
        {
            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "I5050";
            Global.g_Protocols.SND_HeadMsg = "I1";
            Global.g_Protocols.SND_BODY_ARRAY.Add(1);            

            if (!Define.SocketClientState || !Define.NetWorkState) return false;

            string strMessage = string.Empty;
            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref strMessage))
            {
                #region -Command Check-

                // The state is read from fixed positions: value 0 for suction, 8 for blow and 16
                // for level. A state of 1 sets the caption to "Off"; any other value sets it to
                // "On".
                if (Global.g_Protocols.RCV_ProcessMsg != "I5051") return false;
                else
                {
                    // Head1
                    BTN_H1_Suction.Text = Global.g_Protocols.MCS_RCV_INT[0] == 1 ? "Off" : "On";
                    BTN_H1_Blow.Text = Global.g_Protocols.MCS_RCV_INT[8] == 1 ? "Off" : "On";

                    // The level is shown only when it lies in 0..255. Outside that range the label
                    // is blanked; for example, 300 leaves it empty.
                    if (Global.g_Protocols.MCS_RCV_INT[16] >= 0 && Global.g_Protocols.MCS_RCV_INT[16] <= 255)
                    {
                        LB_H1_Level.Text = Global.g_Protocols.MCS_RCV_INT[16].ToString();
                    }
                    else LB_H1_Level.Text = "";

                    
                }

                #endregion
            }
            return true;
        }

        private void UCSuctionBlow_Load(object sender, EventArgs e)
        {
            // Fills in the captions and the level once when the control first loads, before any
            // click.
            BTNRefresh();
        }
        #endregion
    }
}
