/*
 * Shows a borderless dialog that adds a placement to the global job at the coordinates passed to
 * its constructor. The combo box lists the names of the current pick entries after a placeholder
 * item. OK or Enter runs DataSave, which checks the location ID and the part choice, then has
 * AddPlaceData fill the next placeData slot using the chosen pick entry's nozzle. The title panel
 * and its label drag the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorteVel.Properties;

namespace NorteVel
{
    public partial class PartSelect : Form
    {
        /// <summary>
        /// 폼이동용 전역변수 작성
        /// </summary>
        private bool dragging = false; // 드래그 유무
        private Point dragCursorPoint;
        private Point dragFormPoint;

        /// <summary>
        /// Coordinates given at construction and written into the new placement's origin.
        /// </summary>
        private float X, Y;

        // 생성자
        public PartSelect(float x, float y)
        {
            InitializeComponent();
            X = x;
            Y = y;
        }

        private void PartSelect_Load(object sender, EventArgs e)
        {
            this.PartInit();
            // Index 0 is the "-Select-" placeholder, so combo index i corresponds to pickData[i -
            // 1].
            this.cboPart.SelectedIndex = 0;
        }

        private void PartInit()
        {
            this.cboPart.Items.Add("-Select-");
            for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
            {
                this.cboPart.Items.Add(Global.g_JobData.pickData[i].Name);
            }
        }
        #region FROM MOVE
        /// <summary>
        /// 폼이동함수
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlMove_MouseDown(object sender, MouseEventArgs e)
        {
            this.dragging = true; // 드래그 유무
            this.dragCursorPoint = Cursor.Position;
            this.dragFormPoint = this.Location;
        }

        private void pnlMove_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.dragging)
            {
                Point diff = Point.Subtract(Cursor.Position, new Size(this.dragCursorPoint));
                this.Location = Point.Add(this.dragFormPoint, new Size(diff));
            }
        }

        private void pnlMove_MouseUp(object sender, MouseEventArgs e)
        {
            this.dragging = false;
        }
        #endregion

        private bool DataSave()
        {
            // The location ID is trimmed, so it must be non-blank and unique among the first
            // PlaceNo placements.
            if (this.txtLocID.Text.Trim() == string.Empty)
            {
                Global.MessageOpen("Location ID 를 넣어주세요.", Define.M_ERROR);
                this.txtLocID.Focus();
                return false;
            }

            for (int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
            {
                if (this.txtLocID.Text.Trim() == Global.g_JobData.placeData[i].LocID)
                {
                    Global.MessageOpen("같은 Location ID 가 존재합니다.", Define.M_ERROR);
                    this.txtLocID.Focus();
                    return false;
                }
            }

            // An index of 0 or less means the placeholder is selected or nothing is chosen.
            if (cboPart.SelectedIndex <= 0)
            {
                Global.MessageOpen("Part를 선택해 주세요.", Define.M_ERROR);
                cboPart.Focus();
                return false;
            }

            PickData pkData = null;

            for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
            {
                pkData = Global.g_JobData.pickData[i];
                // The loop stops at the first pick entry whose name equals the chosen item.
                if (Global.g_JobData.pickData[i].Name == this.cboPart.SelectedItem.ToString())
                {
                    break;
                }
            }

            AddPlaceData(pkData);

            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (DataSave())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void AddPlaceData(PickData pick)
        {
            // PlaceNo is incremented first, so a count of 5 becomes 6 and placeData[5] is filled
            // with Index 5.
            Global.g_JobData.options.PlaceNo++;
            PlaceData pcData = Global.g_JobData.placeData[Global.g_JobData.options.PlaceNo - 1];
            pcData.LocID = this.txtLocID.Text.Trim();
            pcData.Index = Global.g_JobData.options.PlaceNo - 1;
            pcData.Step = 0;
            pcData.Table = 1;
            pcData.Name = this.cboPart.SelectedItem.ToString();
            pcData.Pos.Org.x = X;
            pcData.Pos.Org.y = Y;
            pcData.Pos.Org.r = 0;
            pcData.Pos.exe = 1;
            pcData.FeedIndex = 0;
            pcData.Block = 0;
            pcData.Head = 1;
            pcData.NozzleNo = 0;
            // The new placement takes its nozzle from the chosen pick entry. The remaining fields
            // are fixed starting values.
            pcData.NozzleType = pick.NozzleID;
            pcData.FoxStep = "1step";
            pcData.machSide = "L";
            pcData.PickOrder = 1;
            pcData.PlaceOrder = 1;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Return:
                    if (DataSave())
                        this.DialogResult = DialogResult.OK;
                    return true;
                case Keys.Escape:
                    DialogResult = DialogResult.Cancel;
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
