using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace NorteVel
{
    /// <summary>
    /// Environment screen: the network state, the machine messages (M1005), and the machine
    /// panels search home (UCSearchHome) and suction/blow (UCSuctionBlow).
    /// </summary>
    public partial class UCEnvironment : UserControl
    {
        private CSendProtocol sendprotocol = new CSendProtocol();

        public UCEnvironment()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            // Both panels raise OnBTNEvent without a null check: false while a command runs, true
            // when it is done. Each locks the other's buttons as well as its own.
            ucSearchHome.OnBTNEvent += EnableMachineButtons;
            ucSuctionBlow.OnBTNEvent += EnableMachineButtons;
        }

        private void EnableMachineButtons(bool bState)
        {
            ucSearchHome.EnableButton(bState);
            ucSuctionBlow.EnableButton(bState);
        }

        /// <summary>
        /// conveyor is the M1001 answer: 0 first MMI of the line, 1 second, 2 refused.
        /// </summary>
        public void NetWorkDisplay(int conveyor)
        {
            Global.SetText(lblIDValue, Define.myID.ToString());
            Global.SetText(lblIPValue, Define.socketIP);
            Global.SetText(lblSocketValue, Define.SocketClientState ? "CONNECTED" : "DISCONNECTED");
            Global.SetText(lblNetValue, Define.NetWorkState ? "ON" : "OFF");
            Global.SetText(lblConvValue, conveyor.ToString());
            Global.SetText(lblInfoValue, Define.NetWorkInfomation.ToString());
            Global.SetText(lblSimulValue, Define.bSimul ? "ON" : "OFF");
            Global.SetText(lblDBValue, Define.packageDB + "  /  " + Define.partDB);
            EnableMachineButtons(Define.SocketClientState && Define.NetWorkState);
        }

        /// <summary>
        /// Sends M1000 with type (0 when leaving) and shows the answer.
        /// </summary>
        public void MMIConnect(int type)
        {
            int conveyor = 0;
            if (!Define.SocketClientState)
            {
                return;
            }
            sendprotocol.MMIConnectPermission(type, ref conveyor);
            Global.AddMessage(lstMessage, "MMI connect " + type + ": " + Define.NetWorkInfomation);
            NetWorkDisplay(conveyor);
        }

        /// <summary>
        /// Copies the part and package databases and the saved job into the shared folder the
        /// machine side reads (SharedPath\DB). Nothing is copied for a new, unsaved job.
        /// </summary>
        public void DBFileSend()
        {
            try
            {
                string target = Path.Combine(Main.SharedPath, "DB");
                Directory.CreateDirectory(target);
                string[] files = new string[] { Define.packageDB, Define.partDB, Define.JobFileName };
                int sent = 0;
                foreach (string file in files)
                {
                    if (!string.IsNullOrEmpty(file) && File.Exists(file))
                    {
                        File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
                        sent++;
                    }
                }
                Global.AddMessage(lstMessage, "DB files sent: " + sent);
            }
            catch (Exception ex)
            {
                CFileLog.SaveLogFile(Define.SocketLogPath, "DBFileSend", ex.Message);
                Global.AddMessage(lstMessage, "DB file send failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Asks the update server for the MMI version (CheckVersion also brings ZenriMex.exe beside
        /// this program up to date) and, when it differs from this program's file version, offers
        /// to start ZenriMex.exe type 1, which downloads the MMI folder into its own folder.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            string running = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            string server = new UpdateProgram().CheckVersion(1).Trim();
            if (server == "")
            {
                Global.AddMessage(lstMessage, "Update check failed");
                return;
            }
            Global.AddMessage(lstMessage, "Update server MMI " + server + ", running " + running);
            if (!server.Equals(running) && MessageBox.Show("MMI " + server + " is on the update server (running " + running + "). Update now?", "Update", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.FileName = Path.Combine(Application.StartupPath, "ZenriMex.exe");
                psi.Arguments = "1";
                Process.Start(psi);
            }
        }

        /// <summary>
        /// M1005: the machine reports a state code; its text comes from the message table. A
        /// report ends any search home or suction command, so the panels are unlocked.
        /// </summary>
        public void InterruptMessage(int code)
        {
            string text = CFileHandler.ReadMessage(code);
            Global.AddMessage(lstMessage, "M1005 " + code + " " + text);
            Global.g_RemoteDB.SetMessage(text);
            ucSearchHome.bOrigin = false;
            EnableMachineButtons(Define.SocketClientState && Define.NetWorkState);
        }
    }
}
