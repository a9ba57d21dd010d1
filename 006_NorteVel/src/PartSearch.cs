/*
 * Shows a borderless dialog where the user picks a part from the database, or creates one when the
 * search finds nothing, and adds it as a new pick entry in the global job data. The grid is bound
 * to tempDt, which is loaded when the form opens and replaced each time the search text changes.
 * OK or Enter runs DataSave, which takes the part, package and package table names from the
 * selected row or from the device editor. It then loads the part and package rows through
 * SelectPickData and fills the next Global.g_JobData.pickData slot. The title panel and its label
 * share three mouse handlers that drag the window.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DeviceDll;
using NorteVel.Properties;

namespace NorteVel
{
    public partial class PartSearch : Form
    {
        /// <summary>
        /// 폼이동용 전역변수 작성
        /// </summary>
        private bool dragging = false; // 드래그 유무
        /// <summary>
        /// Screen position of the cursor when the drag started; each move is measured from this
        /// point.
        /// </summary>
        private Point dragCursorPoint;
        /// <summary>
        /// Form location when the drag started; the measured cursor offset is added to this point.
        /// </summary>
        private Point dragFormPoint;

        /// <summary>
        /// The table currently bound to grdPartData. Form load and each search assign it, and
        /// PartSearch_FormClosed disposes whichever table it holds at close.
        /// </summary>
        private DataTable tempDt;

        // 생성자
        public PartSearch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 폼로드 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PartSearch_Load(object sender, EventArgs e)
        {
            this.tempDt = new DataTable();
            this.tempDt = Global.g_DB.SelectAllPartData();

            if (this.tempDt != null)
            {
                // Binding the table generates the columns. The width settings below assume at
                // least three columns, in the order part name, package name and package table
                // name, which is the order DataSave reads them in.
                this.grdPartData.DataSource = this.tempDt;

                this.grdPartData.Columns[0].Width = 180;
                this.grdPartData.Columns[1].Width = 180;
                this.grdPartData.Columns[2].Width = 103;
            }
        }

        private void PartSearch_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (this.tempDt != null)
                {
                    this.tempDt.Dispose();
                }
            }
            catch { }
        }

        #region FROM MOVE
        /// <summary>
        /// 폼이동함수
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlMove_MouseDown(object sender, MouseEventArgs e)
        {
            // The label inside pnlMove is wired to these same handlers, so pressing on the title
            // text also starts a drag.
            this.dragging = true; // 드래그 유무
            this.dragCursorPoint = Cursor.Position;
            this.dragFormPoint = this.Location;
        }

        private void pnlMove_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.dragging)
            {
                // If the cursor started at (500,300) with the form at (100,100) and is now at
                // (520,310), diff is (20,10) and the form moves to (120,110).
                Point diff = Point.Subtract(Cursor.Position, new Size(this.dragCursorPoint));
                this.Location = Point.Add(this.dragFormPoint, new Size(diff));
            }
        }

        private void pnlMove_MouseUp(object sender, MouseEventArgs e)
        {
            // Clearing the flag stops MouseMove from moving the form until the next MouseDown.
            this.dragging = false;
        }
        #endregion

        /// <summary>
        /// 버튼에 마우스오버 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_MouseHover(object sender, EventArgs e)
        {
            Button btn = (Button)sender;

            // The Cancel button gets its own hover image and every other button gets the common
            // one. btn_MouseLeave restores the shared btnImage for both.
            if (btn.Name == "btnCancel")
            {
                this.btnCancel.BackgroundImage = Resources.btnCancelUp;
            }
            else
            {
                btn.BackgroundImage = Resources.btnUp;
            }
            return;
        }

        /// <summary>
        /// 버튼에 마우스 아웃 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button)sender;

            btn.BackgroundImage = Resources.btnImage;

        }

        /// <summary>
        /// Returns true only when a new pick entry has been written into the job. Every early
        /// return leaves PickNo and pickData unchanged.
        /// </summary>
        private bool DataSave()
        {
            string strPartName = string.Empty;
            string strPkgTableName = string.Empty;
            string strPackName = string.Empty;

            // An empty grid means the search found no part, so the user is offered the chance to
            // define one under the current search text.
            if (this.grdPartData.Rows.Count == 0)
            {
                if (Global.MessageOpen(GlobalLocalization.GetString("PartData.Add"), Define.M_YESNO))
                { // 선택한 파츠 데이터가 없습니다!!\n작성하시겠습니까?

                    CDevice device = new CDevice();
                    // Opens the device editor with "Square Chip Resistors" as the starting
                    // package. A false result, meaning the editor was not confirmed, abandons the
                    // save.
                    if (device.OpenEditDevice("Square Chip Resistors", ""))
                    {
                        Define.g_PackageArray.Clear();
                        var RetValue = device.ReturnValue();
                        if (RetValue.Count > 0)
                        {
                            // ReturnValue holds the package name at index 0, the group at index 1
                            // and the subgroup at index 2.
                            strPackName = RetValue[0].ToString();
                            string strGroup = RetValue[1].ToString();
                            string strSubGroup = RetValue[2].ToString();

                            // The new part is stored under the search box text, and the package
                            // table name is then looked up from the chosen group and subgroup.
                            if (!Global.g_DB.InsertPartData(this.txtSearch.Text, strGroup, strSubGroup, strPackName))
                            {
                                Global.MessageOpen("파트 데이터가 저장되지 않았습니다.", Define.M_ERROR);
                                return false;
                            }

                            strPartName = this.txtSearch.Text;
                            strPkgTableName = Global.g_DB.SelectPackTable(strGroup, strSubGroup);
                        }
                        else
                        {
                            return false;
                        }
                        RetValue.Clear();
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if (this.grdPartData.CurrentCell == null)
                {
                    Global.MessageOpen(GlobalLocalization.GetString("PartData.Select"), Define.M_YESNO);
                    return false;
                }

                // The three names come from columns 0, 1 and 2 of the row holding the current
                // cell, matching the column order set at load.
                strPartName = this.grdPartData.Rows[this.grdPartData.CurrentCell.RowIndex].Cells[0].Value.ToString();
                strPackName = this.grdPartData.Rows[this.grdPartData.CurrentCell.RowIndex].Cells[1].Value.ToString();
                strPkgTableName = this.grdPartData.Rows[this.grdPartData.CurrentCell.RowIndex].Cells[2].Value.ToString();
            }

            // SelectPickData returns a DataSet with "Part" and "Pack" tables. Only row 0 of each
            // is read below, so the save needs at least one row in both.
            DataSet pickDs = Global.g_DB.SelectPickData(strPartName, strPackName, strPkgTableName);
            if (pickDs.Tables["Part"].Rows.Count == 0 || pickDs.Tables["Pack"].Rows.Count == 0)
            {
                Global.MessageOpen("데이터가 존재하지 않습니다.", Define.M_ERROR);
                return false;
            }
            else
            {
                if (pickDs.Tables["Part"] != null && pickDs.Tables["Pack"] != null)
                {
                    string strFeeder = DataSetCast(pickDs.Tables["Part"].Rows[0]["Feeder"], "8mm").ToString();
                    // A feeder name that is not empty and not listed in Define.FeederType is
                    // rejected before any job data is touched. An empty name falls back to "8mm"
                    // below.
                    if (!strFeeder.Equals(string.Empty) && Array.IndexOf(Define.FeederType, strFeeder) < 0)
                    {
                        Global.MessageOpen("데이터가 존재하지 않습니다.", Define.M_ERROR);
                        return false;
                    }
                    // PickNo is incremented first and then used as a 1-based count. If PickNo was
                    // 3, it becomes 4 and pickData[3] is filled with Index 3.
                    Global.g_JobData.options.PickNo++;
                    int nJobPickNo = Global.g_JobData.options.PickNo;
                    PickData pkData = Global.g_JobData.pickData[nJobPickNo - 1];
                    pkData.Index = nJobPickNo - 1;
                    pkData.Group = pickDs.Tables["Pack"].Rows[0]["GROUP"].ToString();
                    pkData.SubGroup = pickDs.Tables["Pack"].Rows[0]["SUBGROUP"].ToString();
                    pkData.PackType = pickDs.Tables["Part"].Rows[0]["PkgType"].ToString();
                    pkData.Name = strPartName;
                    pkData.PackageName = strPackName;
                    pkData.Use = 1;
                    // Z is 0 when g_IsReferencePoint is set and 25 otherwise. Pos.z below follows
                    // the same rule.
                    pkData.Part_ZHeight = (Global.g_IsReferencePoint.Equals(true)) ? 0f : 25f;
                    var feederType = (strFeeder.Equals(string.Empty)) ? "8mm" : strFeeder;

                    switch (feederType)
                    {
                        // Tray-style feeders (TF, MTF and Shuttle) set TrayUse. All other feeder
                        // names, including the default "8mm", clear it.
                        case "TF":
                        case "MTF":
                        case "Shuttle":
                            pkData.TrayUse = true;
                            break;
                        default:
                            pkData.TrayUse = false;
                            break;
                    }

                    pkData.Type = Array.IndexOf(Define.FeederType, feederType);
                    // FeederType is read back from the array at the found index, so it matches the
                    // Define.FeederType entry.
                    pkData.FeederType = Define.FeederType[pkData.Type];
                    pkData.Pos.r = Convert.ToSingle(pickDs.Tables["Part"].Rows[0]["PickAngle"]);
                    pkData.Pos.z = (Global.g_IsReferencePoint.Equals(true)) ? 0f : 25f;

                    var reelType = DataSetCast(pickDs.Tables["Part"].Rows[0]["Reel"], "Paper");
                    // Reel and FeederIndexPitch are stored as positions in Define.ReelType and
                    // Define.FDPitch. Array.IndexOf yields -1 when the value is not listed.
                    pkData.ReelType = Array.IndexOf(Define.ReelType, reelType.ToString());

                    pkData.ZSpeed = Convert.ToInt32(pickDs.Tables["Pack"].Rows[0]["ZSpeed"]);
                    object[] Fdpitch = Define.FDPitch;
                    pkData.FNormal.Pitch = Array.IndexOf(Fdpitch, DataSetCast(pickDs.Tables["Part"].Rows[0]["FeederIndexPitch"], "4mm"));
                    pkData.Pick_Delay = Convert.ToInt32(DataSetCast(pickDs.Tables["Part"].Rows[0]["Pick_Delay"], 1));
                    pkData.XYSpeed = Convert.ToInt32(pickDs.Tables["Pack"].Rows[0]["XYSpeed"]);
                    pkData.RSpeed = Convert.ToInt32(pickDs.Tables["Pack"].Rows[0]["RSpeed"]);
                    pkData.CameraType = 0;
                    pkData.CameraName = "General";
                    pkData.CompHeight = Convert.ToSingle(pickDs.Tables["Pack"].Rows[0]["SizeZ"]);
                    pkData.CompLength = Convert.ToSingle(pickDs.Tables["Pack"].Rows[0]["SizeX"]);
                    pkData.CompWidth = Convert.ToSingle(pickDs.Tables["Pack"].Rows[0]["SizeY"]);
                    pkData.AutoTeach = Convert.ToBoolean(DataSetCast(pickDs.Tables["Pack"].Rows[0]["AutoTeach"], false));
                    pkData.AutoTeachOffsetX = Convert.ToSingle(DataSetCast(pickDs.Tables["Pack"].Rows[0]["AutoTeachOffsetX"], 0));
                    pkData.AutoTeachOffsetY = Convert.ToSingle(DataSetCast(pickDs.Tables["Pack"].Rows[0]["AutoTeachOffsetY"], 0));
                    // A null hole size falls back to 1.65, which Convert.ToInt32 rounds to 2.
                    pkData.HoleSize = Convert.ToInt32(DataSetCast(pickDs.Tables["Pack"].Rows[0]["HoleSize"], 1.65));
                    pkData.NozzleID = Array.IndexOf(Define.NozzleType, pickDs.Tables["Pack"].Rows[0]["Nozzle"].ToString());
                    // The boolean polarity is stored as 1 for true and 0 for false.
                    pkData.Polarity = Convert.ToBoolean(DataSetCast(pickDs.Tables["Pack"].Rows[0]["Polarity"], false)).Equals(true) ? 1 : 0;
                    pkData.PickTime = Convert.ToInt32(DataSetCast(pickDs.Tables["Pack"].Rows[0]["PickTime"], 20));
                    pkData.PlaceTime = Convert.ToInt32(DataSetCast(pickDs.Tables["Pack"].Rows[0]["PlaceTime"], 20));
                    pkData.BlowTime = Convert.ToInt32(DataSetCast(pickDs.Tables["Pack"].Rows[0]["BlowTime"], 20));
                    pkData.PickRetry = Convert.ToInt32(DataSetCast(pickDs.Tables["Part"].Rows[0]["PickRetry"], 3));
                    pkData.TrayName = string.Empty;
                    pickDs.Tables.Clear();
                    pickDs.Dispose();
                    // Define.bSave is set only after every field of the new entry has been filled.
                    Define.bSave = true;
                }
                else
                {
                    Global.MessageOpen("DB Error!!!", Define.M_YESNO);
                    return false;
                }
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (DataSave())
            {
                // Setting DialogResult closes the modal form with OK only after a successful save.
                // On failure the dialog stays open.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Replaces a database null (DBNull.Value) with the given default. Any other value,
        /// including a plain null reference, is returned as it is.
        /// </summary>
        private object DataSetCast(object value, object def)
        {
            if (value == System.DBNull.Value)
            {
                return def;
            }
            else
            {
                return value;
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // The box is read-only while the query runs and is released afterwards, even when the
            // query throws.
            this.txtSearch.ReadOnly = true;

            try
            {
                this.tempDt = Global.g_DB.SelectSearchPartData(this.txtSearch.Text);
                // Clearing DataSource before rebinding makes the grid drop its old columns and
                // regenerate them from the new table.
                this.grdPartData.DataSource = null;
                if (this.tempDt != null)
                {
                    this.grdPartData.DataSource = this.tempDt;

                    this.grdPartData.Columns[0].Width = 180;
                    this.grdPartData.Columns[1].Width = 180;
                    this.grdPartData.Columns[2].Width = 103;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            txtSearch.ReadOnly = false;
        }

        /// <summary>
        /// 키보드 이벤트
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter closes with OK only when the save succeeds and is not passed on, and Escape
            // cancels and still passes to the base handler.
            switch (keyData)
            {
                // Enter also reaches this handler while the search box has focus, so pressing it
                // there saves the currently selected part.
                case Keys.Return:
                    if (DataSave())
                        DialogResult = DialogResult.OK;
                    return true;
                case Keys.Escape:
                    DialogResult = DialogResult.Cancel;
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Re-runs the current search, then deletes each listed part whose pick data lacks a "Part"
        /// or "Pack" row.
        /// </summary>
        private void DBRemove()
        {
            this.txtSearch.ReadOnly = true;

            try
            {
                this.tempDt = Global.g_DB.SelectSearchPartData(this.txtSearch.Text);
                this.grdPartData.DataSource = null;
                if (this.tempDt != null)
                {
                    this.grdPartData.DataSource = this.tempDt;

                    this.grdPartData.Columns[0].Width = 180;
                    this.grdPartData.Columns[1].Width = 180;
                    this.grdPartData.Columns[2].Width = 103;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }

            if (this.grdPartData.CurrentCell == null)
            {
                Global.MessageOpen(GlobalLocalization.GetString("PartData.Select"), Define.M_YESNO);
            }

            for (int i = 0; i < this.grdPartData.Rows.Count; i++)
            {
                // Each row's names are read from columns 0 to 2, in the same order DataSave uses.
                string strPartName = this.grdPartData.Rows[i].Cells[0].Value.ToString();
                string strPackName = this.grdPartData.Rows[i].Cells[1].Value.ToString();
                string strPkgTableName = this.grdPartData.Rows[i].Cells[2].Value.ToString();

                try
                {
                    // Errors are caught for each row, so a failure on one part shows a message and
                    // the loop moves on to the next row.
                    DataSet pickDs = Global.g_DB.SelectPickData(strPartName, strPackName, strPkgTableName);
                    if (pickDs.Tables["Part"].Rows.Count == 0 || pickDs.Tables["Pack"].Rows.Count == 0)
                    {
                        Global.g_DB.DeletePart(strPartName);
                    }
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.ToString());
                }

                txtSearch.ReadOnly = false;
            }
        }
    }
}
