using System;
using System.Drawing;
using System.Media;
using System.Threading;
using System.Windows.Forms;

namespace NorteVel
{
    /// <summary>
    /// Run screen: the run/pause button (UCProdBtn), the conveyor (UCConv), the production counts,
    /// step, speed gauge, remaining time and the feeder lane states. Production events reach it
    /// from Main.WndProc; their values are read from Global.g_Interruptprotocol.
    /// </summary>
    public partial class UCProduct : UserControl
    {
        public delegate void OnClickEventHandler(object sender, EventArgs e);
        public event OnClickEventHandler OnClickRunEvent;

        private CSendProtocol sendprotocol = new CSendProtocol();

        /// <summary>
        /// Lane states from the last M1091 reply or M1095/M1105 event, 1-based by feeder number:
        /// 0 ready, any other value not ready (missing or in error), -1 not reported.
        /// </summary>
        private int[] feederState = new int[Define.MAXFEEDERNO + 1];

        public UCProduct()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            ucProdBtn.OnClickRunEvent += ucProdBtn_OnClickRunEvent;
            for (int i = 0; i < feederState.Length; i++)
            {
                feederState[i] = -1;
            }
        }

        private void ucProdBtn_OnClickRunEvent(object sender, EventArgs e)
        {
            if (OnClickRunEvent != null)
            {
                OnClickRunEvent(this, e);
            }
        }

        #region Run state
        /// <summary>
        /// Follows Define.RunMode: the button picture and the state text.
        /// </summary>
        public void RunImageChange()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(RunImageChange));
                return;
            }
            ucProdBtn.ImageChange();
            bool running = Define.RunMode == (int)Define.RunModeType.P1_Init || Define.RunMode == (int)Define.RunModeType.P1_Ready;
            lblRunState.Text = running ? "RUNNING" : "STOP";
            lblRunState.BackColor = running ? Color.Green : Color.Maroon;
        }

        /// <summary>
        /// Shows the plan of the loaded job and sends it to the remote production table.
        /// </summary>
        public void SetStatus()
        {
            Global.SetText(lblJobValue, Define.JobFileName);
            ProdStateWrite(false);
            StepDisplay(false);
        }

        /// <summary>
        /// P2055: INT[0] output count, INT[1] produced blocks, INT[2] bad blocks (lane 0).
        /// </summary>
        public void ProdStateWrite()
        {
            ProdStateWrite(true);
        }

        private void ProdStateWrite(bool fromEvent)
        {
            if (fromEvent)
            {
                CProtocols prot = Global.g_Interruptprotocol;
                int count = BodyCount(prot);
                if (count > 0) Global.prodstate.CurrentOutputCount[0] = prot.MCS_RCV_INT[0];
                if (count > 1) Global.prodstate.ProducedBlock[0] = prot.MCS_RCV_INT[1];
                if (count > 2)
                {
                    Global.prodstate.BadBlockCount[0] = prot.MCS_RCV_INT[2];
                    Global.prodstate.BadBlockCountSum[0] = prot.MCS_RCV_INT[2];
                }
            }
            Global.SetText(lblPlanValue, Global.prodset.PlannedCount.ToString());
            Global.SetText(lblOutputValue, Global.prodstate.CurrentOutputCount[0].ToString());
            Global.SetText(lblBlockValue, Global.prodstate.ProducedBlock[0] + " / " + Global.prodset.UsedBlockCount);
            Global.SetText(lblBadValue, Global.prodstate.BadBlockCount[0].ToString());

            Global.g_RemoteDB.SetPlan(Global.prodset.PlannedCount, Global.prodstate.CurrentOutputCount[0], Global.prodstate.ProducedBlock[0],
                                      Global.prodstate.BadBlockCount[0], Global.prodset.TotalStepNo);
        }

        /// <summary>
        /// P2135: INT[0] is the step being placed.
        /// </summary>
        public void StepDisplay()
        {
            StepDisplay(true);
        }

        private void StepDisplay(bool fromEvent)
        {
            if (fromEvent && BodyCount(Global.g_Interruptprotocol) > 0)
            {
                Global.prodstate.CurrentStepCount[0] = Global.g_Interruptprotocol.MCS_RCV_INT[0];
            }
            Global.SetText(lblStepValue, Global.prodstate.CurrentStepCount[0] + " / " + Global.prodset.TotalStepNo);
        }

        /// <summary>
        /// P2165: machine speed in percent.
        /// </summary>
        public void SetGauge(int value)
        {
            int v = Math.Max(prgSpeed.Minimum, Math.Min(prgSpeed.Maximum, value));
            if (prgSpeed.InvokeRequired)
            {
                prgSpeed.Invoke(new MethodInvoker(delegate () { prgSpeed.Value = v; }));
            }
            else
            {
                prgSpeed.Value = v;
            }
            Global.SetText(lblSpeedValue, value + " %");
        }

        /// <summary>
        /// P2155: INT[0] remaining seconds of the plan.
        /// </summary>
        public void UpdateRemainTime()
        {
            CProtocols prot = Global.g_Interruptprotocol;
            if (BodyCount(prot) < 1)
            {
                return;
            }
            TimeSpan ts = TimeSpan.FromSeconds(Math.Max(prot.MCS_RCV_INT[0], 0));
            Global.SetText(lblRemainValue, string.Format("{0:00}:{1:00}:{2:00}", (int)ts.TotalHours, ts.Minutes, ts.Seconds));
        }

        /// <summary>
        /// P2155: INT[1] is the air filter state, 0 normal, anything else to be replaced.
        /// </summary>
        public void AirFilterState()
        {
            CProtocols prot = Global.g_Interruptprotocol;
            if (BodyCount(prot) < 2)
            {
                return;
            }
            bool ok = prot.MCS_RCV_INT[1] == 0;
            Global.SetText(lblAirValue, ok ? "OK" : "CHECK");
            if (!ok)
            {
                Global.AddMessage(lstMessage, "Air filter check");
            }
        }
        #endregion

        #region Conveyor
        public void GetConveyorState()
        {
            ucConv.GetConveyorState();
        }

        /// <summary>
        /// P2065: the board state in INT[4] when the event has the P2061 layout (I12), else INT[0].
        /// </summary>
        public void ConveyorDisplayPCB()
        {
            CProtocols prot = Global.g_Interruptprotocol;
            ucConv.PCBImage(prot.RCV_HeadMsg == "I12" ? prot.MCS_RCV_INT[4] : prot.MCS_RCV_INT[0]);
        }
        #endregion

        #region Feeder
        /// <summary>
        /// Asks the lane states (M1090, reply M1091 with one integer per lane from lane 1).
        /// Lanes the reply does not cover keep "not reported".
        /// </summary>
        public void FeederStatus()
        {
            if (!Define.SocketClientState || !Define.NetWorkState)
            {
                return;
            }
            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "M1090";
            Global.g_Protocols.SND_HeadMsg = "I1";
            Global.g_Protocols.SND_BODY_ARRAY.Add(0);
            string ret = string.Empty;
            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref ret) && Global.g_Protocols.RCV_ProcessMsg == "M1091")
            {
                int count = BodyCount(Global.g_Protocols);
                for (int i = 0; i < count && i + 1 < feederState.Length; i++)
                {
                    feederState[i + 1] = Global.g_Protocols.MCS_RCV_INT[i];
                }
                ShowFeederState();
            }
        }

        /// <summary>
        /// False when a lane the job picks from (Use 1) is reported not ready.
        /// </summary>
        public bool CheckFeederStatus()
        {
            for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
            {
                PickData pick = Global.g_JobData.pickData[i];
                if (pick.Use == 1 && pick.FeederNo > 0 && pick.FeederNo < feederState.Length && feederState[pick.FeederNo] > 0)
                {
                    Global.AddMessage(lstMessage, "Feeder " + pick.FeederNo + " (" + pick.Name + ") is not ready");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// M1095/M1105: feeder feederNo changed to state; value is the optional fourth integer.
        /// </summary>
        public void FeederChange(int feederNo, int state, int value)
        {
            if (feederNo > 0 && feederNo < feederState.Length)
            {
                feederState[feederNo] = state;
            }
            Global.AddMessage(lstMessage, "Feeder " + feederNo + " state " + state + (value >= 0 ? " (" + value + ")" : ""));
            ShowFeederState();
        }

        private void ShowFeederState()
        {
            string text = string.Empty;
            for (int i = 1; i <= Define.frontFeederSlot && i < feederState.Length; i++)
            {
                text += (feederState[i] == 0 ? "O" : (feederState[i] > 0 ? "X" : "-"));
            }
            Global.SetText(lblFeederValue, text);
        }

        /// <summary>
        /// P2075 I1: INT[0] is the feeder that ran empty.
        /// </summary>
        public void PartEmpty()
        {
            int feederNo = Global.g_Interruptprotocol.MCS_RCV_INT[0];
            Global.AddMessage(lstMessage, "Part empty: feeder " + feederNo + PartName(feederNo));
        }

        /// <summary>
        /// P2075 I2: INT[0] feeder, INT[1] the refilled quantity.
        /// </summary>
        public void AutoPartRefill()
        {
            int feederNo = Global.g_Interruptprotocol.MCS_RCV_INT[0];
            Global.AddMessage(lstMessage, "Part refill: feeder " + feederNo + PartName(feederNo) + " qty " + Global.g_Interruptprotocol.MCS_RCV_INT[1]);
        }

        /// <summary>
        /// P2185: warning sound for a part running low.
        /// </summary>
        public void PartAlarm()
        {
            SystemSounds.Exclamation.Play();
            Global.AddMessage(lstMessage, "Part alarm: feeder " + Global.g_Interruptprotocol.MCS_RCV_INT[0]);
        }

        private string PartName(int feederNo)
        {
            for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
            {
                if (Global.g_JobData.pickData[i].FeederNo == feederNo)
                {
                    return " (" + Global.g_JobData.pickData[i].Name + ")";
                }
            }
            return string.Empty;
        }
        #endregion

        /// <summary>
        /// Number of integers the last parsed message carried (the I entries of its head).
        /// </summary>
        private static int BodyCount(CProtocols prot)
        {
            int count = 0;
            for (int i = 0; i < prot.MCS_RCV_BODY_TYPE.Count && i < prot.MCS_RCV_BODY_COUNT.Count; i++)
            {
                int n;
                if (prot.MCS_RCV_BODY_TYPE[i].ToString() == "I" && int.TryParse(prot.MCS_RCV_BODY_COUNT[i].ToString(), out n))
                {
                    count += n;
                }
            }
            return count;
        }
    }
}
