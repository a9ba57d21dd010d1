/*
 * Dialog that reads two machine positions and derives a result pair, which it hands back through
 * the public X and Y fields. The constructor's method argument picks the mode: 0 and 2 only change
 * the title, while 1 also relabels the result fields as positions. Each Read button fills one pair
 * of read-only boxes, from protocol.ReadPosition or, in mode 1, from protocol.CenterTeaching for
 * feederNo. The arrow button derives the result boxes from both pairs, and OK parses them into X
 * and Y and closes with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorteVel
{
    public partial class PointInterval : Form
    {
        CSendProtocol protocol = new CSendProtocol();
        /// <summary>
        /// Shared by the reads and by OK. Reads write the latest reading here, and OK overwrites it
        /// with the parsed result, which is what a caller sees after DialogResult.OK.
        /// </summary>
        public float X = 0;
        public float Y = 0;
        int type;

        public int feederNo = 0;

        #region drag
        bool dragging;
        Point dragCursorPoint;
        Point dragFormPoint;
        #endregion

        public PointInterval(int method)
        {
            InitializeComponent();
            type = method;
            if(type == 0)               //보정 좌표
            {
                lblTitle.Text = "Change Place Coordinate";
            }
            else if (type == 1)         //두점 티칭
            {
                lblTitle.Text = "Two Points Teaching";
                lblXOffSet.Text = "X Position :";
                lblYOffSet.Text = "Y Position :";
            }
            else if (type == 2)         //트레이 피치
            {
                lblTitle.Text = "Tray Pitch";
            }
        }

        /// <summary>
        /// Fills X and Y through the protocol's ref parameters and returns the protocol's success
        /// flag.
        /// </summary>
        public bool ReadPosition()
        {
            if (!protocol.ReadPosition(ref X, ref Y))
            {
                return false;
            }
            return true;
        }

        private void btnFRead_Click(object sender, EventArgs e)
        {
            if (type == 1)
            {
                X = 0;
                Y = 0;
                // Pick type of the first pickData entry, among the first PickNo, whose FeederNo
                // matches feederNo; it stays 0 if none matches.
                int id = 0;
                for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
                {
                    if (feederNo == Global.g_JobData.pickData[i].FeederNo)
                    {
                        id = Global.g_JobData.pickData[i].Type;
                        break;
                    }
                }
                // If this fails, the boxes keep their previous text even though X and Y were reset
                // to 0.
                if (protocol.CenterTeaching(feederNo, id, ref X, ref Y))
                {
                    txtFPosX.Text = string.Format("{0:F3}", X);
                    txtFPosY.Text = string.Format("{0:F3}", Y);
                }

            }
            else
            {
                // A failed read shows 0.0 instead of keeping old values, so the result step can
                // still parse the boxes.
                if (!ReadPosition())
                {
                    txtFPosX.Text = "0.0";
                    txtFPosY.Text = "0.0";
                }
                else
                {
                    txtFPosX.Text = String.Format("{0:F3}", X);
                    txtFPosY.Text = String.Format("{0:F3}", Y);
                }
            }
        }

        private void btnSRead_Click(object sender, EventArgs e)
        {
            if (type == 1)
            {
                X = 0;
                Y = 0;
                // Same lookup and teaching call as the first Read button, but it fills the second
                // pair of boxes.
                int id = 0;
                for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
                {
                    if (feederNo == Global.g_JobData.pickData[i].FeederNo)
                    {
                        id = Global.g_JobData.pickData[i].Type;
                        break;
                    }
                }
                if (protocol.CenterTeaching(feederNo, id, ref X, ref Y))
                {
                    txtSPosX.Text = string.Format("{0:F3}", X);
                    txtSPosY.Text = string.Format("{0:F3}", Y);
                }

            }
            else
            {
                if (!ReadPosition())
                {
                    txtSPosX.Text = "0.0";
                    txtSPosY.Text = "0.0";
                }
                else
                {
                    txtSPosX.Text = String.Format("{0:F3}", X);
                    txtSPosY.Text = String.Format("{0:F3}", Y);
                }
            }
        }

        private void btnResult_Click(object sender, EventArgs e)
        {
            // These locals shadow the fields, so computing a result never changes the X and Y a
            // caller reads; only OK does.
            float X = 0;
            float Y = 0;

            float fx, fy, sx, sy;
            if (!float.TryParse(txtFPosX.Text, out fx) || !float.TryParse(txtFPosY.Text, out fy)
                || !float.TryParse(txtSPosX.Text, out sx) || !float.TryParse(txtSPosY.Text, out sy))
            {
                Global.MessageOpen("float 형식의 데이터가 아닙니다", Define.M_ERROR);
                return;
            }
            // The difference is second minus first: a first point of (10, 20) and a second of (14,
            // 26) give (4, 6).
            X = sx - fx;
            Y = sy - fy;

            if (type == 1)
            {
                // Mode 1 shows the midpoint, which is the first point plus half the difference:
                // (10 + 2, 20 + 3) = (12, 23).
                txtOffsetX.Text = string.Format("{0:F3}", (Convert.ToSingle(txtFPosX.Text) + (X / 2)));
                txtOffsetY.Text = string.Format("{0:F3}", (Convert.ToSingle(txtFPosY.Text) + (Y / 2)));
            }
            else
            {
                // Other modes show the raw difference, (4, 6) in the example.
                txtOffsetX.Text = string.Format("{0:F3}", X);
                txtOffsetY.Text = string.Format("{0:F3}", Y);
            }
        }

        /// <summary>
        /// Only checks that both result boxes parse as floats; the parsed value is discarded.
        /// </summary>
        bool CheckData()
        {
            float F = 0.0f;

            if (!float.TryParse(txtOffsetX.Text, out F))
                return false;

            if (!float.TryParse(txtOffsetY.Text, out F))
                return false;

            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if(!CheckData())
            {
                Global.MessageOpen("float 형식의 데이터가 아닙니다", Define.M_ERROR);
                return;
            }

            X = Convert.ToSingle(txtOffsetX.Text);
            Y = Convert.ToSingle(txtOffsetY.Text);
            // Setting DialogResult on a modal form closes it and returns OK from ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        #region 공통 이벤트
        /// <summary>
        /// The title label and the panel share these handlers, so dragging either one moves the
        /// form.
        /// </summary>
        private void pnlMove_MouseDown(object sender, MouseEventArgs e)
        {
            dragging = true;
            dragCursorPoint = Cursor.Position;
            dragFormPoint = this.Location;
        }

        private void pnlMove_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                Point dif = Point.Subtract(Cursor.Position, new Size(dragCursorPoint));
                this.Location = Point.Add(dragFormPoint, new Size(dif));
            }
        }

        private void pnlMove_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
        }

        /// <summary>
        /// Cancel gets its own hover image and any other button gets the shared one; MouseLeave
        /// puts btnImage back on both.
        /// </summary>
        private void btn_MouseHover(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            if (btn.Name == "btnCancel")
            {
                btnCancel.BackgroundImage = Properties.Resources.btnCancelUp;
            }
            else
            {
                btn.BackgroundImage = Properties.Resources.btnUp;
            }
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = Properties.Resources.btnImage;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {


            // Escape cancels the same way btnCancel does, and the key is still passed on to the
            // base handler.
            if (keyData == Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }


            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }
}
