/*
 * Edits one LEAD package held in a leadData object, which keeps its numbers as text. The
 * constructor gives a new package starting values or loads an existing one from its database row,
 * then ShowData puts the object into the settings grid via PackageGrid and into the lead grid by
 * its own loop. On Edit or Add, DataCheck validates and copies the lead grid and then the settings
 * grid back, and CDBHandler.LeadSave stores the object with the group and subgroup. The lead grid
 * is handled here because leadData's side fields do not all follow a prefix-plus-column pattern.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DeviceDll
{
    /// <summary>
    /// Editor of a lead package (Chip, Semiconductor, Connector: table LEAD). A new package starts
    /// empty; an existing one is loaded by its code. On save m_PackName takes the saved name and
    /// the dialog closes with OK.
    /// </summary>
    public partial class PackageInfo : Form
    {
        /// <summary>
        /// Replaced with the saved name only after LeadSave succeeds; the caller reads it once the
        /// dialog returns OK.
        /// </summary>
        public string m_PackName = string.Empty;
        /// <summary>
        /// DataCheck writes this into PackageType, which columnMap does not load.
        /// </summary>
        private string type;
        /// <summary>
        /// grp and subgrp are not copied onto leadData; they go to LeadSave as separate arguments.
        /// </summary>
        private string grp;
        private string subgrp;
        private bool bNew;
        private CDBHandler db = new CDBHandler();
        private leadData data = new leadData();

        /// <summary>
        /// Label and leadData field of each row of the settings grid.
        /// </summary>
        private static readonly string[] settingFields = {
            "Size X (mm)", "CLength", "Size Y (mm)", "Width", "Size Z (mm)", "Height",
            "Nozzle", "NozzleID", "Camera", "CameraType", "Lead Type", "LeadType", "Polarity", "Polarity",
            "XY Speed (%)", "XY_Speed", "Z Speed (%)", "Z_Speed", "R Speed (%)", "R_Speed",
            "Pick Time", "PickTime", "Blow Time", "BlowTime", "Place Time", "PlaceTime",
            "LED Level", "LightDown", "Side Light", "LightSide", "Vision Option", "VisionOption",
            "Size Tolerance (%)", "SizeTolerance", "LS Tolerance", "LSTolerance",
            "Auto Teach", "AutoTeach", "Hole Size", "HoleSize", "Teach Offset X", "AutoTeachOffsetX", "Teach Offset Y", "AutoTeachOffsetY",
            "Deleted", "Deleted" };

        private static readonly string[] sides = { "Left", "Right", "Top", "Bottom" };

        /// <summary>
        /// leadData names a side's fields with these parts around the lead value: NoLeftLead,
        /// LLeadLeng, LLeadWid, LLeadPitch, LLeadFootLeng.
        /// </summary>
        private static readonly string[] leadFields = {
            "NoLeftLead", "LLeadLeng", "LLeadWid", "LLeadPitch", "LLeadFootLeng",
            "NoRightLead", "RLeadLeng", "RLeadWid", "RLeadPitch", "RLeadFootLeng",
            "NoUpLead", "ULeadLeng", "ULeadWid", "ULeadPitch", "ULeadFootLeng",
            "NoDownLead", "DLeadLeng", "DLeadWid", "DLeadPitch", "DLeadFootLeng" };

        /// <summary>
        /// leadData field and LEAD column, in pairs.
        /// </summary>
        private static readonly string[] columnMap = {
            "PackageName", "CODE", "CLength", "SizeX", "Width", "SizeY", "Height", "SizeZ", "NozzleID", "Nozzle", "CameraType", "Camera",
            "LeadType", "LeadType", "Polarity", "Polarity", "XY_Speed", "XYSpeed", "Z_Speed", "ZSpeed", "R_Speed", "RSpeed",
            "PickTime", "PickTime", "BlowTime", "BlowTime", "PlaceTime", "PlaceTime", "LightDown", "LightDown", "LightSide", "LightSide",
            "VisionOption", "VisionOption", "SizeTolerance", "SizeTolerance", "LSTolerance", "LSTolerance", "AutoTeach", "AutoTeach",
            "HoleSize", "HoleSize", "AutoTeachOffsetX", "AutoTeachOffsetX", "AutoTeachOffsetY", "AutoTeachOffsetY", "Deleted", "Deleted",
            "NoLeftLead", "LeftCount", "NoRightLead", "RightCount", "NoUpLead", "TopCount", "NoDownLead", "BotCount",
            "LLeadLeng", "LeftLength", "RLeadLeng", "RightLength", "ULeadLeng", "TopLength", "DLeadLeng", "BotLength",
            "LLeadWid", "LeftWidth", "RLeadWid", "RightWidth", "ULeadWid", "TopWidth", "DLeadWid", "BotWidth",
            "LLeadPitch", "LeftPitch", "RLeadPitch", "RightPitch", "ULeadPitch", "TopPitch", "DLeadPitch", "BotPitch",
            "LLeadFootLeng", "LeftFoot", "RLeadFootLeng", "RightFoot", "ULeadFootLeng", "TopFoot", "DLeadFootLeng", "BotFoot" };

        public PackageInfo(string packType, string mainGroup, string subGroup, string packName, bool isNewCreate)
        {
            InitializeComponent();

            this.type = packType;
            this.grp = mainGroup;
            this.subgrp = subGroup;
            this.m_PackName = packName;
            this.bNew = isNewCreate;

            if (bNew)
            {
                btnEdit.Text = "Add";
                NewData();
            }
            else
            {
                btnEdit.Text = "Edit";
                this.txtPackName.Text = packName;
                // A package that cannot be read closes the dialog as cancelled.
                if (!this.DataInit())
                    DialogResult = DialogResult.Cancel;
            }

            ShowData();
        }

        /// <summary>
        /// The values a new lead package starts with, those of the main program's default package.
        /// </summary>
        private void NewData()
        {
            // All values are text, matching how leadData stores numbers; fields not assigned here
            // keep whatever leadData starts them with.
            data.NozzleID = "B";
            data.CameraType = "General";
            data.LeadType = "Gull";
            data.XY_Speed = data.Z_Speed = data.R_Speed = "100";
            data.PickTime = data.BlowTime = data.PlaceTime = "20";
            data.CLength = data.Width = data.Height = "0";
            data.LightDown = data.LightSide = data.VisionOption = "1";
            data.SizeTolerance = data.LSTolerance = "0";
            data.AutoTeachOffsetX = data.AutoTeachOffsetY = "0";
            data.HoleSize = "1.65";
            data.Deleted = "010";
            // Sets every side's five lead values to "0" by name, so each name in leadFields must
            // exist on leadData or this fails.
            for (int i = 0; i < leadFields.Length; i++)
                typeof(leadData).GetField(leadFields[i]).SetValue(data, "0");
        }

        private bool DataInit()
        {
            DataTable dt = new DataTable();
            // Only the first row is read; the side columns such as LeftCount and BotFoot are in
            // columnMap, so one FromRow call fills the fields of both grids.
            if (!this.db.SelectPackageInfo("LEAD", m_PackName, ref dt))
            {
                MessageBox.Show("데이터가 없습니다.");
                return false;
            }

            PackageGrid.FromRow(data, dt.Rows[0], columnMap);
            dt.Dispose();
            return true;
        }

        private void ShowData()
        {
            PackageGrid.FillSettings(this.dgvSetting, data, settingFields);
            // Each row holds one side's fields; the columns stand for the five lead values.
            this.dgvLead.Rows.Clear();
            for (int s = 0; s < sides.Length; s++)
            {
                this.dgvLead.Rows.Add();
                this.dgvLead.Rows[s].HeaderCell.Value = sides[s];
                // The field index is s*5+c: for Top (s=2) and Pitch (c=3) it is 13, ULeadPitch.
                // The grid's five columns must keep the Count, Length, Width, Pitch, Foot order of
                // leadFields.
                for (int c = 0; c < 5; c++)
                    this.dgvLead.Rows[s].Cells[c].Value = typeof(leadData).GetField(leadFields[s * 5 + c]).GetValue(data);
            }
        }

        private bool DataCheck()
        {
            if (this.txtPackName.Text == string.Empty)
            {
                MessageBox.Show("PackageName is Empty");
                return false;
            }
            data.PackageName = this.txtPackName.Text;
            data.PackageType = this.type;

            // The lead grid columns carry no field prefix, so each row goes through its own names.
            string[] columns = { "Count", "Length", "Width", "Pitch", "Foot" };
            for (int s = 0; s < sides.Length; s++)
            {
                for (int c = 0; c < 5; c++)
                {
                    // An empty cell gives an empty string, which fails TryParse below and is
                    // rejected.
                    string text = Convert.ToString(this.dgvLead.Rows[s].Cells[c].Value).Trim();
                    double number;
                    // The parse only checks the value; the trimmed text is stored, not the number,
                    // so "1.50" stays "1.50".
                    if (!double.TryParse(text, out number))
                    {
                        MessageBox.Show(sides[s] + " " + columns[c] + " is incorrect");
                        return false;
                    }
                    // Each value is written as soon as it passes, so a later failure leaves
                    // earlier values already changed in data.
                    typeof(leadData).GetField(leadFields[s * 5 + c]).SetValue(data, text);
                }
            }

            // The empty grid and empty side arrays make Read skip its lead pass, so only the
            // settings rows are read; there every leadData field outside IsNumberText's text-only
            // list must parse as a number.
            return PackageGrid.Read(this.dgvSetting, settingFields, new DataGridView(), new string[0], new string[0], data);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // DataCheck reads the lead cells' Value directly and Read ends editing only on the
            // grids it is given, so the cell still being edited is committed here or its typed
            // value would be missed.
            this.dgvLead.EndEdit();
            if (!this.DataCheck())
                return;

            if (db.LeadSave(data, this.grp, this.subgrp))
            {
                m_PackName = data.PackageName;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // On failure the dialog stays open and data keeps the checked values.
                MessageBox.Show("저장되지 않았습니다.");
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
                this.DialogResult = DialogResult.Cancel;
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
