using System;
using System.Windows.Forms;

namespace NorteVel
{
    /// <summary>
    /// Mark recognition of one fiducial mark (EditMark). Inspect asks the machine to look for the
    /// mark (V4070, answered V4071 with 0, or 8000 when busy); the result comes back as a V4075
    /// event with status 9, which Main passes to InterruptValue. Its shape values go to the mark
    /// through the open EditMark.
    /// </summary>
    public partial class MarkInspection : Form
    {
        private MarkData mark;
        private int mode;

        public MarkInspection(MarkData mark)
        {
            InitializeComponent();
            this.mark = mark;
            lblMarkValue.Text = mark.MarkNo + "   " + mark.Name + "   " + ((mark.Type >= 0 && mark.Type < Define.MarkType.Length) ? Define.MarkType[mark.Type] : "");
        }

        /// <summary>
        /// mode 1 teaches a new mark, 0 inspects an existing one.
        /// </summary>
        public bool Inspect(int mode)
        {
            this.mode = mode;
            SetStatus(mode == 1 ? "Teaching mark..." : "Inspecting mark...");

            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "V4070";
            Global.g_Protocols.SND_HeadMsg = "I6";
            Global.g_Protocols.SND_BODY_ARRAY.Add(mode);
            Global.g_Protocols.SND_BODY_ARRAY.Add(mark.MarkNo);
            Global.g_Protocols.SND_BODY_ARRAY.Add(mark.Type);
            Global.g_Protocols.SND_BODY_ARRAY.Add(mark.Color);
            Global.g_Protocols.SND_BODY_ARRAY.Add(mark.Threshold);
            Global.g_Protocols.SND_BODY_ARRAY.Add(mark.Tolerance);

            if (!Global.CheckConnection())
            {
                return false;
            }
            string ret = string.Empty;
            if (!Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref ret) || Global.g_Protocols.RCV_ProcessMsg != "V4071")
            {
                SetStatus("Communication Error");
                return false;
            }
            if (Global.g_Protocols.MCS_RCV_INT[0] == 8000)
            {
                SetStatus("The machine is busy.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// V4075 status 9: the mark's shape values and its size, then the found X, Y and score.
        /// </summary>
        public void InterruptValue(float D1, float D2, float W1, float W2, float A1, float A2, int Size, float X, float Y, float Score)
        {
            if (this.IsHandleCreated && this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate () { InterruptValue(D1, D2, W1, W2, A1, A2, Size, X, Y, Score); }));
                return;
            }
            lblResultValue.Text = string.Format("X {0:F3}  Y {1:F3}  Score {2:F1}", X, Y, Score);
            lblShapeValue.Text = string.Format("D {0:F3}/{1:F3}  W {2:F3}/{3:F3}  A {4:F2}/{5:F2}  Size {6}", D1, D2, W1, W2, A1, A2, Size);
            if (Global.g_EditMark != null)
            {
                Global.g_EditMark.InterruptValue(D1, D2, W1, W2, A1, A2, Size);
            }
            else
            {
                mark.D1 = D1;
                mark.D2 = D2;
                mark.W1 = W1;
                mark.W2 = W2;
                mark.A1 = A1;
                mark.A2 = A2;
                mark.Area = Size;
                Define.bSave = true;
            }
            SetStatus("Mark found");
            btnOK.Enabled = true;
        }

        private void SetStatus(string text)
        {
            lblStatus.Text = text;
        }

        private void btnRetry_Click(object sender, EventArgs e)
        {
            btnOK.Enabled = false;
            Inspect(mode);
        }
    }
}
