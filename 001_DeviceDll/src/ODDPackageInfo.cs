/*
 * Loads one ODD package row into an ODDInfo object, shows it in a settings grid and a per-side
 * lead grid through PackageGrid, and writes the edited grids back before CDBHandler.ODDSave stores
 * it. The constructor either keeps a fresh ODDInfo for a new package or fills it from the
 * database, then fills both grids from that same object. The click handler reads the grids back
 * into it. All copying goes by reflection over the name arrays, so every name in them must match
 * an ODDInfo field.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DeviceDll
{
    /// <summary>
    /// Editor of an odd-shape package (table ODD): the package settings, and per side (left,
    /// right, top, bottom) up to four lead groups with the pitches between them. On save pack
    /// takes the saved name and the dialog closes with OK.
    /// </summary>
    public partial class ODDPackageInfo : Form
    {
        /// <summary>
        /// Holds the name used for loading and, after a successful save, the saved name for the
        /// caller to read.
        /// </summary>
        public string pack = string.Empty;
        public string grp;
        public string subgrp;
        public string table;
        private bool bNew;
        private CDBHandler db = new CDBHandler();
        /// <summary>
        /// The one object that the database row, both grids and the save all pass through; a new
        /// package keeps its initial values.
        /// </summary>
        private ODDInfo oddInfo = new ODDInfo();

        /// <summary>
        /// Label and ODDInfo field of each row of the settings grid.
        /// </summary>
        private static readonly string[] settingFields = {
            "Size X (mm)", "sizeX", "Size Y (mm)", "sizeY", "Size Z (mm)", "sizeZ",
            "Nozzle", "nozzle", "Camera", "camera", "Lead Type", "leadType", "Polarity", "polarity",
            "XY Speed (%)", "xySpeed", "Z Speed (%)", "zSpeed", "R Speed (%)", "rSpeed",
            "Pick Time", "pickTime", "Blow Time", "blowTime", "Place Time", "placeTime",
            "LED Level", "light", "Side Light", "lightSide", "Vision Option", "visionOption",
            "Size Tolerance (%)", "sizeTol", "LS Tolerance", "lsTol",
            "Auto Teach", "autoTeach", "Hole Size", "holeSize", "Teach Offset X", "autoTeachOffsetX", "Teach Offset Y", "autoTeachOffsetY",
            "Deleted", "deleted" };

        /// <summary>
        /// Row labels of the lead grid; entry s pairs with prefixes[s], which goes before a column
        /// Name to form that side's ODDInfo field, so the two arrays must keep the same length and
        /// order.
        /// </summary>
        private static readonly string[] sides = { "Left", "Right", "Top", "Bottom" };
        private static readonly string[] prefixes = { "L", "R", "T", "B" };

        /// <summary>
        /// ODDInfo field and ODD column of the settings, in pairs; the side fields carry their
        /// column names themselves.
        /// </summary>
        private static readonly string[] columnMap = {
            "packageName", "CODE", "grp", "GROUP", "subgrp", "SUBGROUP", "sizeX", "SizeX", "sizeY", "SizeY", "sizeZ", "SizeZ",
            "nozzle", "Nozzle", "camera", "Camera", "leadType", "LeadType", "polarity", "Polarity", "inspect", "Inspect",
            "xySpeed", "XYSpeed", "zSpeed", "ZSpeed", "rSpeed", "RSpeed", "pickTime", "PickTime", "blowTime", "BlowTime", "placeTime", "PlaceTime",
            "light", "LightDown", "lightSide", "LightSide", "visionOption", "VisionOption", "sizeTol", "SizeTolerance", "lsTol", "LSTolerance",
            "autoTeach", "AutoTeach", "holeSize", "HoleSize", "autoTeachOffsetX", "AutoTeachOffsetX", "autoTeachOffsetY", "AutoTeachOffsetY",
            "deleted", "Deleted" };

        public ODDPackageInfo(string packTable, string mainGroup, string subGroup, string packName, bool isNewCreate)
        {
            InitializeComponent();

            this.table = packTable;
            this.grp = mainGroup;
            this.subgrp = subGroup;
            this.pack = packName;
            this.bNew = isNewCreate;

            if (bNew)
            {
                btnEdit.Text = "Add";
            }
            else
            {
                btnEdit.Text = "Edit";
                this.txtPackName.Text = pack;
                // A package that cannot be read closes the dialog as cancelled.
                if (!this.DataInit())
                    DialogResult = DialogResult.Cancel;
            }

            // Runs on both paths, so a new package, or one whose load failed, shows ODDInfo's
            // initial values.
            PackageGrid.FillSettings(this.dgvSetting, oddInfo, settingFields);
            PackageGrid.FillLeads(this.dgvLead, oddInfo, sides, prefixes);
        }

        private bool DataInit()
        {
            DataTable dt = new DataTable();
            if (!this.db.SelectPackageInfo("ODD", this.pack, ref dt))
            {
                MessageBox.Show("데이터가 없습니다.");
                return false;
            }

            PackageGrid.FromRow(oddInfo, dt.Rows[0], columnMap);
            // Lead fields carry the same names as their ODD columns, so the map pairs each name
            // with itself: fields [a, b] become [a, a, b, b].
            string[] leadFields = CDBHandler.ODDInfoLeadFields();
            string[] map = new string[leadFields.Length * 2];
            for (int i = 0; i < leadFields.Length; i++)
            {
                map[i * 2] = leadFields[i];
                map[i * 2 + 1] = leadFields[i];
            }
            // Second pass over the same first row; a DBNull column leaves its field unchanged.
            PackageGrid.FromRow(oddInfo, dt.Rows[0], map);
            dt.Dispose();
            return true;
        }

        private bool DataCheck()
        {
            if (this.txtPackName.Text == string.Empty)
            {
                MessageBox.Show("PackageName is Empty");
                return false;
            }
            // The name, group and subgroup are not in the settings grid, so they are copied in
            // here before the grid values.
            oddInfo.packageName = this.txtPackName.Text;
            oddInfo.grp = this.grp;
            oddInfo.subgrp = this.subgrp;

            // Writes fields one at a time and stops at the first bad value, so fields before it
            // are already changed in oddInfo when false comes back.
            return PackageGrid.Read(this.dgvSetting, settingFields, this.dgvLead, sides, prefixes, oddInfo);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (!this.DataCheck())
                return;

            if (db.ODDSave(oddInfo))
            {
                // pack changes only after success, so the caller sees the saved name, which may
                // differ from the one the dialog opened with.
                pack = oddInfo.packageName;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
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
