/*
 * Lets the user start or stop a home search for all axes or for one chosen axis, by sending
 * request messages through the shared Global.g_Protocols and Global.g_Socket. The axis radio
 * buttons store the chosen axis number in this control's Tag, which SearchHome reads when All Axes
 * is not checked. Both button handlers raise OnBTNEvent(false) before sending. EnableButton sets
 * the control states, and how it handles the Stop button depends on bOrigin.
 */
using System;
using System.Windows.Forms;
using System.Media;

namespace NorteVel
{
    public partial class UCSearchHome : UserControl
    {
        private delegate void ControlVisibleCallback(Control ctl, Boolean flag);

        public delegate void OnBTNEventHandler(bool bState);
        public event OnBTNEventHandler OnBTNEvent;

        /// <summary>
        /// Set when a search is started and cleared when the reply rejects it. EnableButton reads
        /// it to decide the Stop button's state.
        /// </summary>
        public bool bOrigin = false;
        public UCSearchHome()
        {
            InitializeComponent();
        }


        #region - Control Invoke -
        /// <summary>
        /// When called from another thread, the change is marshalled onto the control's UI thread,
        /// so EnableButton can be called from any thread.
        /// </summary>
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

        public void EnableButton(bool bState)
        {
            ControlEnable(BTN_Search, bState);
            ControlEnable(GB_One, bState);
            ControlEnable(RB_All, bState);
            ControlEnable(RB_One, bState);

            // While bOrigin is set, Stop takes the opposite of the other controls. Otherwise Stop
            // ends up disabled whatever bState is, because the bState == true case disables it
            // again.
            if (bOrigin == true)
           {
                ControlEnable(BTN_Stop, !bState);
            }
    
            else
            {
                ControlEnable(BTN_Stop, bState);

                if(bState == true)
                ControlEnable(BTN_Stop, !bState);
            }
        }
        #endregion

        private void BTN_Search_Click(object sender, EventArgs e)
        {
            this.bOrigin = true;
            OnBTNEvent(false);
            SearchHome();                         
        }

        private void BTN_Stop_Click(object sender, EventArgs e)
        {
            OnBTNEvent(false);
            StopSearchHome();
        }

        #region - Event -

        private bool SearchHome()
        {
            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "A3000";
            Global.g_Protocols.SND_HeadMsg = "I1";

            // The axis code is 99 for all axes; otherwise it is this.Tag as set by RB_Click (0, 1,
            // 6 or 14 from the radio tags). If no radio was clicked, Tag is null and
            // Convert.ToInt32 gives 0, which matches the default-checked X - Front.
            Global.g_Protocols.SND_BODY_ARRAY.Add(RB_All.Checked == true ? 99 : Convert.ToInt32(this.Tag));

            // The request is built before this check, so the send buffer stays filled even when no
            // connection is reported.
            if (!Define.SocketClientState || !Define.NetWorkState) return false;

            string strMessage = string.Empty;
            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref strMessage))
            {               
                #region -Command Check-

                // A reply code other than A3001, or an I1 head whose first value is 8000, counts
                // as a failed start and clears bOrigin.
                if (Global.g_Protocols.RCV_ProcessMsg != "A3001")
                {
                    bOrigin = false;
                    return false;
                }

                if (Global.g_Protocols.RCV_HeadMsg == "I1")
                {
                    if (Global.g_Protocols.MCS_RCV_INT[0] == 8000)
                    {
                        bOrigin = false;
                        return false;
                    }
                }
                #endregion
            }
            return true;
        }

        private bool StopSearchHome()
        {
            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "A3002";
            Global.g_Protocols.SND_HeadMsg = "I1";

            Global.g_Protocols.SND_BODY_ARRAY.Add(1);

            if (!Define.SocketClientState || !Define.NetWorkState) return false;

            string strMessage = string.Empty;
            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref strMessage))
            {
                #region -Command Check-
                if (Global.g_Protocols.RCV_ProcessMsg != "A3003")
                {
                    return false;
                }

                #endregion
            }
            return true;
        }

        private void RB_Click(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;

            this.Tag = Convert.ToInt32(rb.Tag);
        }

        private void RB_One_Click(object sender, EventArgs e)
        {
            GB_One.Visible = true;
        }

        private void RB_All_Click(object sender, EventArgs e)
        {
            GB_One.Visible = false;
        }


        #endregion
    }
}
