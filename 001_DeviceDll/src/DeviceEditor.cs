/*
 * Shows a modal picker over a package database. A tree of root, groups and sub-groups decides
 * which packages a read-only grid lists, and pressing OK hands the chosen row to reRow.SelectType.
 * Each tree selection stores its level in selectNode together with tableName, groupCode and
 * subGroupCode. GridBind later repeats the matching CDBHandler query from those fields whenever
 * the filter text changes or an editor dialog saves. Clicking a row loads that package's
 * dimensions into one of three draw-data objects, has a CDraw helper turn them into geometry, and
 * draws outlines straight onto picDevice through a Graphics taken at construction.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DeviceDll
{
    public partial class DeviceEditor : Form
    {
        /// <summary>
        /// Every database read, delete and lookup in the form goes through this one handler.
        /// </summary>
        private CDBHandler db = new CDBHandler();
        /// <summary>
        /// This one table is reused. TreeInitial first fills it with the group list, then each tree
        /// selection and GridBind empty its rows and columns and refill it as the grid's
        /// DataSource. FormClosing disposes it.
        /// </summary>
        private System.Data.DataTable dt = new System.Data.DataTable();

        /// <summary>
        /// Receives the grid row chosen when OK is pressed.
        /// </summary>
        private IGridRowType reRow;
        /// <summary>
        /// Starts as the sub-group name passed to the constructor, which SelectTreeView matches
        /// against leaf text. DeviceTree_AfterSelect then overwrites it with the group name from
        /// path[1], or empty at the root, and GridBind uses that group value.
        /// </summary>
        private string groupCode;

        /// <summary>
        /// Stays true only until the first tree selection finishes, so the constructor's package
        /// code is highlighted once and later selections leave the grid as bound.
        /// </summary>
        private bool bInit = true;

        /// <summary>
        /// Package code that SelectGridView looks for. It is set from the constructor and replaced
        /// by the code an editor dialog returns after saving.
        /// </summary>
        private string code = string.Empty;
        /// <summary>
        /// Table name from GetPackTable for group and sub-group selections; it stays empty at the
        /// root.
        /// </summary>
        private string tableName = string.Empty;

        /// <summary>
        /// Sub-group of the current leaf selection, also overwritten by CellClick at root and group
        /// level. DeviceTree_AfterSelect never resets it.
        /// </summary>
        private string subGroupCode = string.Empty;
        /// <summary>
        /// Tree level whose query GridBind repeats: 0 root, 1 group, 2 sub-group. The value 3 means
        /// none, and GridBind then leaves the table empty.
        /// </summary>
        private int selectNode = 3;

        // Draw
        private LeadDrawData leadInfo = new LeadDrawData();
        /// <summary>
        /// Together with leadInfo, there is one draw-data object per package kind. Both paint
        /// handlers draw only the first whose BodyFolygon is not null, checking lead, then BGA,
        /// then odd shape.
        /// </summary>
        private BGADrawData BGAInfo = new BGADrawData();
        private OddDrawData oddInfo = new OddDrawData();

        /// <summary>
        /// DrawPackage hands each builder the filled draw data before DrawLead, DrawBGA or DrawOdd
        /// read the body polygon and the static CDrawData point lists. DrawLead and DrawOdd read
        /// the same side lists.
        /// </summary>
        private CDrawLead drawLead = new CDrawLead();
        private CDrawBGA drawBga = new CDrawBGA();
        private CDrawODD drawOdd = new CDrawODD();

        /// <summary>
        /// Taken once from picDevice in the constructor. All package drawing goes through it rather
        /// than through a paint event's Graphics, including drawing started from OnPaint.
        /// </summary>
        private Graphics g;

        /// <summary>
        /// TreeInitial must run before SelectTreeView, which searches the nodes it builds. The
        /// first grid content and the highlighted packCode come from DeviceTree_AfterSelect,
        /// reached through that selection, not from this constructor.
        /// </summary>
        public DeviceEditor(IGridRowType nRow, string subGroup, string packCode)
        {
            InitializeComponent();
            this.reRow = nRow;
            this.groupCode = subGroup;

            code = packCode;

            dataGridView.MultiSelect = false;

            TreeInitial();
            SelectTreeView();

            g = picDevice.CreateGraphics();
        }

        /// <summary>
        /// Builds three levels. The root "Package DB" is tagged "PACK", each group row from
        /// SelectGroup gives a node tagged with its group name, and under it each sub-group row
        /// gives a leaf tagged with that row's ID. btnNewPackage_Click accepts a node only if its
        /// tag parses as an integer, which "PACK" does not.
        /// </summary>
        private void TreeInitial()
        {
            this.DeviceTree.Nodes.Clear();

            TreeNode rootNode = new TreeNode();
            TreeNode firstNode = new TreeNode();

            rootNode = this.DeviceTree.Nodes.Add("Package DB");
            rootNode.ImageIndex = 0;
            rootNode.Tag = "PACK";

            // The group list lands in the shared dt, and its rows are read here before any tree
            // selection clears it.
            db.SelectGroup(ref dt);
            System.Data.DataTable subDt = new System.Data.DataTable();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string strGroupCode = dt.Rows[i]["GROUP"].ToString();

                firstNode = rootNode.Nodes.Add(strGroupCode);
                firstNode.ImageIndex = 1;
                firstNode.Tag = dt.Rows[i]["GROUP"].ToString();

                // Clear removes rows but keeps columns, so the one sub-group table is reused for
                // every group.
                subDt.Clear();
                db.SelectSubGroup(ref subDt, strGroupCode);

                for (int j = 0; j < subDt.Rows.Count; j++)
                {
                    TreeNode n = firstNode.Nodes.Add(subDt.Rows[j]["SubGroup"].ToString());
                    n.Tag = subDt.Rows[j]["ID"].ToString();
                    n.ImageIndex = 1;
                }
            }
        }

        /// <summary>
        /// Finds the first row whose column 0 equals code, draws that package with column 1 as its
        /// group, and selects that row. If no row matches, row 0 is selected but nothing is drawn,
        /// and an empty grid gets no selection. Example: code found at index 4 selects and draws
        /// row 4; a code missing from 6 rows selects row 0 undrawn.
        /// </summary>
        private void SelectGridView()
        {
            int nSelRow = 0;

            for(int i=0 ; i<this.dataGridView.Rows.Count ; i++)
            {
                // A null cell makes ToString throw, and the empty catch skips that row so the scan
                // goes on.
                try
                {
                    if (this.dataGridView.Rows[i].Cells[0].Value.ToString() == this.code)
                    {
                        System.Console.WriteLine(this.dataGridView.Rows[i].Cells[0].Value.ToString());

                        DrawPackage(this.dataGridView.Rows[i].Cells[1].Value.ToString(), this.code);
                        nSelRow = i;
                        break;
                    }
                }
                catch{}
            }

            // Clearing first drops any earlier selection, so only nSelRow ends up selected.
            dataGridView.ClearSelection();
            dataGridView.Refresh();

            if (dataGridView.Rows.Count == 0)
            {
                return;
            }

            // CurrentCell is set as well as Selected because btnOK_Click, Modify_Package and
            // btnDelete_Click read the current row, not the selection.
            dataGridView.CurrentCell = dataGridView.Rows[nSelRow].Cells[0];
            dataGridView.Rows[nSelRow].Selected = true;
        }

        /// <summary>
        /// Selects the leaf whose text equals groupCode. The loop has no break, so when two groups
        /// share a sub-group name the last match in tree order wins, and no match leaves the tree
        /// without a selection. Select() then gives the tree focus.
        /// </summary>
        private void SelectTreeView()
        {
            for(int i=0 ; i<this.DeviceTree.Nodes[0].Nodes.Count ; i++)
            {
                for(int j=0 ; j<this.DeviceTree.Nodes[0].Nodes[i].Nodes.Count ; j++)
                {
                    if (this.DeviceTree.Nodes[0].Nodes[i].Nodes[j].Text == this.groupCode)
                    {
                        this.DeviceTree.SelectedNode = this.DeviceTree.Nodes[0].Nodes[i].Nodes[j];
                    }
                }
            }

            this.DeviceTree.Select();
        }

        /// <summary>
        /// Runs on every close path (OK, Cancel or Escape), and the grid loses its rows with dt.
        /// Anything that reads grid rows has to do so before the form closes.
        /// </summary>
        private void DeviceEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.dt.Clear();
            this.dt.Dispose();
        }

        /// <summary>
        /// Maps a group name to its package table by exact, case-sensitive match, with "Chip",
        /// "Connector" and "Semiconductor" all giving "LEAD". Any other name, empty included,
        /// returns null. Example: "BGA" gives "BGA", while "bga" gives null.
        /// </summary>
        public string GetPackTable(string groupType)
        {
            string strTableName = null;

            switch (groupType)
            {
                case "Chip":
                case "Connector":
                case "Semiconductor":
                    strTableName = "LEAD";
                    break;

                case "BGA":
                    strTableName = "BGA";
                    break;

                case "Odd Shape":
                    strTableName = "ODD";
                    break;
            }

            return strTableName;
        }

        private void DeviceTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // selectNode drops to 3 before the filter is cleared. Clearing raises TextChanged, and
            // GridBind then finds level 3 and does nothing instead of re-querying with the
            // previous level's keys.
            selectNode = 3;
            txtFilter.Text = string.Empty;

            // FullPath joins node texts with the tree's backslash separator, so the part count is
            // the depth. Example: "Package DB\BGA\S1" splits into 3 parts, giving group "BGA" and
            // sub-group "S1".
            string[] path = e.Node.FullPath.Split('\\');

            this.dt.Clear();
            // Columns are dropped as well as rows so the table takes the column set of whichever
            // query fills it next.
            this.dt.Columns.Clear();
            System.String strGroup = string.Empty;
            System.String strSubGroup = string.Empty;
            this.tableName = string.Empty;
            this.groupCode = string.Empty;

            // Group and leaf nodes show image 2 while selected; the root branch sets it back to 0.
            e.Node.SelectedImageIndex = 2;

            if (path.Length == 1)
            {
                selectNode = 0;
                e.Node.SelectedImageIndex = 0;

                this.btnNewPackage.Enabled = false;
                db.SelectPackage(this.txtFilter.Text, ref this.dt);
                this.dataGridView.DataSource = this.dt;
            }
            else if (path.Length == 2)
            {
                selectNode = 1;
                strGroup = path[1];

                // The group name serves both as the GetPackTable key and as the query's group.
                // txtFilter is already empty at this point.
                db.SelectPackageGroup(GetPackTable(strGroup), strGroup, this.txtFilter.Text, ref this.dt);
                this.dataGridView.DataSource = dt;

                this.btnNewPackage.Enabled = false;

                this.tableName = GetPackTable(strGroup);
                this.groupCode = strGroup;
            }
            else if (path.Length == 3)
            {
                selectNode = 2;
                strGroup = path[1];
                strSubGroup = path[2];

                db.SelectPackageSubGroup(GetPackTable(strGroup),
                    strGroup, strSubGroup, this.txtFilter.Text, ref this.dt);
                this.dataGridView.DataSource = this.dt;

                // New packages can be added only at leaf level, where the selected node's tag is
                // the sub-group ID that btnNewPackage_Click parses.
                this.btnNewPackage.Enabled = true;

                this.tableName = GetPackTable(strGroup);
                this.groupCode = strGroup;
                this.subGroupCode = strSubGroup;
            }

            // All three are cleared whatever the level. picDevice is not refreshed here, so its
            // old drawing stays until the next repaint.
            this.leadInfo.ClearLeadDrawData();
            this.BGAInfo.ClearBGADrawData();
            this.oddInfo.ClearOddDrawData();

            // At the root, groupCode and strSubGroup are both empty, so SelectImage matches no
            // group and keeps the current picture. At group level it shows the group image. At a
            // leaf, the non-empty sub-group name sends it to the node tag, the sub-group ID.
            SelectImage(groupCode, strSubGroup, e.Node.Tag.ToString());

            // Only the first selection highlights the constructor's package.
            if (bInit)
            {
                this.SelectGridView();
                bInit = false;
            }
        }

        /// <summary>
        /// With an empty pack, the group name picks a fixed resource image. Otherwise the key is
        /// "_" plus tag, and any tag starting with "3" collapses to "301". Example: tag "305" loads
        /// "_301", tag "402" loads "_402". Only whether pack is empty matters, not its value.
        /// </summary>
        private void SelectImage(string grp, string pack, string tag)
        {
            try
            {
                System.Resources.ResourceManager rm = DeviceDll.Properties.Resources.ResourceManager;

                if (pack == string.Empty)
                {
                    // A group name outside these five leaves the current background unchanged.
                    if (grp == "Chip")
                        picDevice.BackgroundImage = (Bitmap)rm.GetObject("_100");
                    else if (grp == "Semiconductor")
                        picDevice.BackgroundImage = (Bitmap)rm.GetObject("_200");
                    else if (grp == "BGA")
                        picDevice.BackgroundImage = (Bitmap)rm.GetObject("_300");
                    else if (grp == "Connector")
                        picDevice.BackgroundImage = (Bitmap)rm.GetObject("_400");
                    else if (grp == "Odd Shape")
                        picDevice.BackgroundImage = (Bitmap)rm.GetObject("_500");
                }
                else
                {
                    // An empty tag makes Substring throw, and the catch then shows the box's
                    // ErrorImage. A key missing from the resources makes GetObject return null,
                    // which clears the background instead.
                    if (tag.Substring(0,1) == "3")
                    {
                        tag = "301";
                    }

                    picDevice.BackgroundImage = (Bitmap)rm.GetObject("_" + tag);
                }
            }
            catch
            {
                picDevice.BackgroundImage = picDevice.ErrorImage;
            }
        }

        private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// The bounds check drops header cells, whose RowIndex is -1.
        /// </summary>
        private void dataGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= this.dataGridView.Rows.Count)
            {
                return;
            } 
            
            this.dataGridView.Rows[e.RowIndex].Selected = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK even when it returns here without calling SelectType. The
            // result is set last: under Mono setting it closes the form at once, and closing
            // empties the grid's table.
            if (this.dataGridView.CurrentCell == null)
            {
                this.DialogResult = DialogResult.OK;
                return;
            }

            // These console lines only trace the chosen row index and package code.
            System.Console.WriteLine( this.dataGridView.CurrentCell.RowIndex.ToString());
            System.Console.WriteLine(this.dataGridView.Rows[this.dataGridView.CurrentCell.RowIndex].Cells[0].Value.ToString());

            // SelectType gets the row holding the current cell, which also follows keyboard
            // movement, rather than the Selected rows.
            reRow.SelectType(this.dataGridView.Rows[this.dataGridView.CurrentCell.RowIndex]);
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Opens the editor for the current row, which must hold the package code in column 0, the
        /// group in column 1 and the sub-group in column 2. GetPackTable on the group picks the
        /// lead, BGA or odd-shape dialog, and flag is false here, where btnNewPackage_Click passes
        /// true with an empty code. Example: a row ("P1", "Connector", "S2") opens the lead editor
        /// for P1.
        /// </summary>
        private void Modify_Package()
        {
            if (this.dataGridView.CurrentRow == null)
            {
                return;
            }

            int curRow = this.dataGridView.CurrentRow.Index;
            if (curRow < 0 || curRow >= this.dataGridView.Rows.Count)
            {
                return;
            }

            this.dataGridView.Rows[curRow].Selected = true;
            String grp = this.dataGridView.Rows[curRow].Cells[1].Value.ToString();
            String subGrp = this.dataGridView.Rows[curRow].Cells[2].Value.ToString();

            if (GetPackTable(grp).ToUpper() == "LEAD")
            {
                AddLead("Lead", grp, subGrp, this.dataGridView.Rows[curRow].Cells[0].Value.ToString(), false);

            }
            else if (GetPackTable(grp).ToUpper() == "BGA")
            {
                AddBGA("BGA", grp, subGrp, this.dataGridView.Rows[curRow].Cells[0].Value.ToString(), false);
            }
            else if (GetPackTable(grp).ToUpper() == "ODD")
            {
                AddODD("ODD", grp, subGrp, this.dataGridView.Rows[curRow].Cells[0].Value.ToString(), false);
            }
        }

        /// <summary>
        /// Only rows with a non-empty package code are edited. Modify_Package then works from
        /// CurrentRow, which the click has already moved to the clicked row.
        /// </summary>
        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= this.dataGridView.Rows.Count)
            {
                return;
            }

            if (this.dataGridView.CurrentCell == null)
            {
                return;
            }

            if (this.dataGridView.Rows[e.RowIndex].Cells[0].Value == null || this.dataGridView.Rows[e.RowIndex].Cells[0].Value.ToString() == "")
            {
                return;
            }

            Modify_Package();
        }

        /// <summary>
        /// At root and group level the grid mixes sub-groups, so the row's image comes from the ID
        /// that SelectID finds for its group and sub-group. At leaf level the node's image already
        /// applies.
        /// </summary>
        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= this.dataGridView.Rows.Count)
            {
                return;
            }

            this.dataGridView.Rows[e.RowIndex].Selected = true;

            System.String strPackCode = this.dataGridView.Rows[e.RowIndex].Cells[0].Value.ToString();
            System.String strGroupCode = this.dataGridView.Rows[e.RowIndex].Cells[1].Value.ToString();
            System.String strSubGroupCode = this.dataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();

            if (selectNode == 0 || selectNode == 1)
            {
                DataTable dt = new System.Data.DataTable();
                db.SelectID(strGroupCode, strSubGroupCode, ref dt);

                // GridBind reads subGroupCode only at level 2, so at these levels it just keeps
                // the last clicked row's value.
                this.subGroupCode = strSubGroupCode;

                // Only the first returned ID is used.
                string tag = dt.Rows[0]["ID"].ToString();

                SelectImage(strGroupCode, strPackCode, tag); 
            }

            // DrawPackage removes the background image, so for a row with a code the drawing
            // replaces the image just chosen.
            if (strPackCode != string.Empty)
            {
                DrawPackage(strGroupCode, strPackCode);
            }
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            Modify_Package();
        }

        /// <summary>
        /// Deletes the current row's package from the table that GetPackTable derives from column
        /// 1, but only after an OK/Cancel confirmation.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.dataGridView.CurrentRow == null)
            {
                return;
            }

            int curRow = this.dataGridView.CurrentRow.Index;
            if (curRow < 0 || curRow >= this.dataGridView.Rows.Count)
            {
                return;
            }

            if (this.dataGridView.Rows[curRow].Cells[0].Value == null || this.dataGridView.Rows[curRow].Cells[0].Value.ToString() == "")
            {
                return;
            }

            this.dataGridView.Rows[curRow].Selected = true;

            // This local tableName holds the group name from column 1 and hides the field of the
            // same name.
            String tableName = this.dataGridView.Rows[curRow].Cells[1].Value.ToString();
            String pack = this.dataGridView.Rows[curRow].Cells[2].Value.ToString();

            if (MessageBox.Show("정말로 삭제하시겠습니까?", "", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                this.db.DeletePackage(GetPackTable(tableName), this.dataGridView.Rows[curRow].Cells[0].Value.ToString());
                // GridBind reloads the same level, and the same index is reselected if it still
                // exists. Example: deleting index 2 of 5 selects the row that was index 3, while
                // deleting index 4 of 5 leaves 4 rows and skips the reselection.
                GridBind();

                if (curRow < this.dataGridView.Rows.Count)
                {
                    this.dataGridView.CurrentCell = this.dataGridView.Rows[curRow].Cells[0];
                    this.dataGridView.Rows[curRow].Selected = true;
                }
            }
        }

        /// <summary>
        /// Only a node whose tag parses as an integer passes, which is what a leaf carries after
        /// TreeInitial. The root's "PACK" tag gets the prompt.
        /// </summary>
        private void btnNewPackage_Click(object sender, EventArgs e)
        {
            if (this.DeviceTree.SelectedNode.Tag == null)
            {
                MessageBox.Show("Node를 선택해 주세요.");
                return;
            }

            int i = 0;
            if (Int32.TryParse(this.DeviceTree.SelectedNode.Tag.ToString(),out i) == false)
            {
                MessageBox.Show("Node를 선택해 주세요.");
                return;
            }

            System.Console.WriteLine(this.DeviceTree.SelectedNode.Text);
            System.Console.WriteLine(this.DeviceTree.SelectedNode.Tag);

            string table = string.Empty;
            string group = this.DeviceTree.SelectedNode.Text;
            string subGroup = string.Empty;

            // GetTableInfo fills table and subGroup from the ID. subGroup then serves as the kind
            // ("LEAD", "BGA" or "ODD" in any case) and as the dialog's type, table goes in as the
            // group, and the node text as the sub-group.
            if (db.GetTableInfo(Convert.ToInt32(this.DeviceTree.SelectedNode.Tag), ref table, ref subGroup) == false)
            {
                MessageBox.Show("선택된 로드가 없습니다.");
                return;
            }

            // A kind other than these three opens no dialog.
            if (subGroup.ToUpper() == "LEAD")
            {
                AddLead(subGroup, table, group, "", true);
            }
            else if (subGroup.ToUpper() == "BGA")
            {
                AddBGA(subGroup, table, group, "", true);
            }
            else if (subGroup.ToUpper() == "ODD")
            {
                AddODD(subGroup, table, group, "", true);
            }
        }

        /// <summary>
        /// Shows the lead editor modally. On OK, the grid is rebound for the current level and the
        /// saved package read from m_PackName becomes code, so SelectGridView selects and draws it.
        /// The dialog is disposed whatever the result.
        /// </summary>
        private void AddLead(System.String type, System.String grp, System.String subgrp, System.String pack, bool flag)
        {
            PackageInfo frm = new PackageInfo(type, grp, subgrp, pack, flag);

            frm.Text = subgrp + " info";

            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.GridBind();

                code = frm.m_PackName;

                SelectGridView();
            }

            frm.Dispose();
        }

        private void DeletePackage(System.String type, System.String pack)
        {
        }

        /// <summary>
        /// Follows AddLead's flow, reading the saved code from the dialog's pack field and leaving
        /// the dialog title as the dialog sets it.
        /// </summary>
        private void AddBGA(System.String type, System.String grp, System.String subgrp, System.String pack, bool flag)
        {
            BGAPackageInfo frm = new BGAPackageInfo(type, grp, subgrp, pack, flag);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                GridBind();

                code = frm.pack;
                SelectGridView();

            }

            frm.Dispose();

        }

        /// <summary>
        /// Same flow again for the odd-shape editor, with the saved code taken from its pack field.
        /// </summary>
        private void AddODD(System.String type, System.String grp, System.String subgrp, System.String pack, bool flag)
        {
            ODDPackageInfo frm = new ODDPackageInfo(type, grp, subgrp, pack, flag);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                GridBind();

                code = frm.pack;
                SelectGridView();

            }

            frm.Dispose();
        }

        /// <summary>
        /// Every keystroke re-runs the recorded level's query with the new filter text.
        /// </summary>
        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            this.GridBind();
        }

        /// <summary>
        /// Rebuilds dt from selectNode and the keys DeviceTree_AfterSelect stored, repeating the
        /// last tree query with the current filter. Level 3 leaves dt with neither rows nor
        /// columns, so the grid shows nothing.
        /// </summary>
        private void GridBind()
        {
            dt.Clear();
            dt.Columns.Clear();

            if (selectNode == 0)
            {
                db.SelectPackage(this.txtFilter.Text, ref this.dt);
                this.dataGridView.DataSource = this.dt;
            }
            else if (selectNode == 1)
            {
                db.SelectPackageGroup(this.tableName, this.groupCode, this.txtFilter.Text, ref this.dt);
                this.dataGridView.DataSource = dt;
            }
            else if (selectNode == 2)
            {
                db.SelectPackageSubGroup(tableName, 
                    this.groupCode, this.subGroupCode, this.txtFilter.Text, ref dt);
                this.dataGridView.DataSource = this.dt;   
            }
        }

        /// <summary>
        /// Loads one package row from the table for its group, copies the fields into that kind's
        /// draw data, and draws it on picDevice. An empty pack code leaves everything untouched.
        /// Any failure, such as a DBNull that Convert cannot turn into a number, ends in one
        /// message box.
        /// </summary>
        private void DrawPackage(string grp, string pack)
        {
            try
            {
                if (pack != string.Empty)
                {
                    // With the background image removed, the outlines stand on the box's white
                    // back colour.
                    picDevice.BackgroundImage = null;
                    // The last package may be of another kind (rows of the root level are), and the
                    // paint handlers draw the first body polygon they find.
                    this.leadInfo.ClearLeadDrawData();
                    this.BGAInfo.ClearBGADrawData();
                    this.oddInfo.ClearOddDrawData();

                    // These three groups read the LEAD table, the same mapping GetPackTable uses.
                    if (grp == "Chip" || grp == "Semiconductor" || grp == "Connector")
                    {
                        DataTable dt = new DataTable();

                        // Rows[0] is read only after SelectPackageInfo reports success; a false
                        // result skips drawing.
                        if ( this.db.SelectPackageInfo("LEAD", pack, ref dt) )
                        {
                            this.leadInfo.LeadType = dt.Rows[0]["LeadType"].ToString();

                            this.leadInfo.SizeX = Convert.ToSingle(dt.Rows[0]["SizeX"]);
                            this.leadInfo.SizeY = Convert.ToSingle(dt.Rows[0]["SizeY"]);

                            this.leadInfo.LeftCount = Convert.ToInt32(dt.Rows[0]["LeftCount"]);
                            this.leadInfo.RightCount = Convert.ToInt32(dt.Rows[0]["RightCount"]);
                            this.leadInfo.TopCount = Convert.ToInt32(dt.Rows[0]["TopCount"]);
                            this.leadInfo.BotCount = Convert.ToInt32(dt.Rows[0]["BotCount"]);

                            this.leadInfo.LeftLen = Convert.ToSingle(dt.Rows[0]["LeftLength"]);
                            this.leadInfo.RightLen = Convert.ToSingle(dt.Rows[0]["RightLength"]);
                            this.leadInfo.TopLen = Convert.ToSingle(dt.Rows[0]["TopLength"]);
                            this.leadInfo.BotLen = Convert.ToSingle(dt.Rows[0]["BotLength"]);

                            this.leadInfo.LeftWid = Convert.ToSingle(dt.Rows[0]["LeftWidth"]);
                            this.leadInfo.RightWid = Convert.ToSingle(dt.Rows[0]["RightWidth"]);
                            this.leadInfo.TopWid = Convert.ToSingle(dt.Rows[0]["TopWidth"]);
                            this.leadInfo.BotWid = Convert.ToSingle(dt.Rows[0]["BotWidth"]);

                            this.leadInfo.LeftPit = Convert.ToSingle(dt.Rows[0]["LeftPitch"]);
                            this.leadInfo.RightPit = Convert.ToSingle(dt.Rows[0]["RightPitch"]);
                            this.leadInfo.TopPit = Convert.ToSingle(dt.Rows[0]["TopPitch"]);
                            this.leadInfo.BotPit = Convert.ToSingle(dt.Rows[0]["BotPitch"]);

                            this.leadInfo.LeftFoot = Convert.ToSingle(dt.Rows[0]["LeftFoot"]);
                            this.leadInfo.RightFoot = Convert.ToSingle(dt.Rows[0]["RightFoot"]);
                            this.leadInfo.TopFoot = Convert.ToSingle(dt.Rows[0]["TopFoot"]);
                            this.leadInfo.BotFoot = Convert.ToSingle(dt.Rows[0]["BotFoot"]);

                            // Refresh repaints the box synchronously before the new geometry is
                            // drawn, so the earlier drawing is wiped first; drawn before it, the
                            // outlines would be erased by that repaint.
                            this.picDevice.Refresh();
                            // DrawLeadData works on leadInfo before DrawLead reads its BodyFolygon
                            // and the static CDrawData lists.
                            this.drawLead.DrawLeadData(this.leadInfo);
                            this.DrawLead();
                        }

                        // The local table is emptied and disposed whether or not a row was found.
                        dt.Clear(); dt.Dispose();
                    }
                    else if (grp == "BGA")
                    {
                        DataTable dt = new DataTable();

                        if ( this.db.SelectPackageInfo("BGA", pack, ref dt) )
                        {
                            this.BGAInfo.SizeX    = Convert.ToSingle(dt.Rows[0]["SizeX"]);
                            this.BGAInfo.SizeY    = Convert.ToSingle(dt.Rows[0]["SizeY"]);
                            this.BGAInfo.XCount   = Convert.ToInt32( dt.Rows[0]["XCount"]);
                            this.BGAInfo.YCount   = Convert.ToInt32(dt.Rows[0]["YCount"]);
                            this.BGAInfo.Diameter = Convert.ToSingle(dt.Rows[0]["Diameter"]);

                            // The missing-ball text and flag go to DrawBGAData as loaded.
                            this.BGAInfo.MBallInfo = dt.Rows[0]["MissingBallInfo"].ToString();
                            this.BGAInfo.bMissBall = Convert.ToBoolean(dt.Rows[0]["MissingBall"]);

                            this.BGAInfo.subGroup = dt.Rows[0]["SubGroup"].ToString();
                            this.BGAInfo.XPitch = Convert.ToSingle(dt.Rows[0]["XPitch"]);
                            this.BGAInfo.YPitch = Convert.ToSingle(dt.Rows[0]["YPitch"]);

                            this.picDevice.Refresh();
                            this.drawBga.DrawBGAData(this.BGAInfo);
                            this.DrawBGA();
                        }

                        dt.Clear(); dt.Dispose();
                    }
                    else if (grp == "Odd Shape")
                    {
                        DataTable dt = new DataTable();

                        if (this.db.SelectPackageInfo("ODD", pack, ref dt))
                        {
                            this.oddInfo.SizeX = Convert.ToSingle(dt.Rows[0]["SizeX"]);
                            this.oddInfo.SizeY = Convert.ToSingle(dt.Rows[0]["SizeY"]);

                            // Each side copies groupCount, four numbered sets of count, length,
                            // width, pitch and foot, then pitch1_2, pitch2_3 and pitch3_4. They
                            // come from columns prefixed with the side letter L, R, T or B, and
                            // each column must exist and hold a value Convert accepts.
                            this.oddInfo.LOdd.groupCount = Convert.ToInt32(dt.Rows[0]["LGroupCount"]);
                            this.oddInfo.LOdd.count1 = Convert.ToInt32(dt.Rows[0]["LCount1"]);
                            this.oddInfo.LOdd.length1 = Convert.ToSingle(dt.Rows[0]["LLength1"]);
                            this.oddInfo.LOdd.width1 = Convert.ToSingle(dt.Rows[0]["LWidth1"]);
                            this.oddInfo.LOdd.pitch1 = Convert.ToSingle(dt.Rows[0]["LPitch1"]);
                            this.oddInfo.LOdd.foot1 = Convert.ToSingle(dt.Rows[0]["LFoot1"]);
                            this.oddInfo.LOdd.count2 = Convert.ToInt32(dt.Rows[0]["LCount2"]);
                            this.oddInfo.LOdd.length2 = Convert.ToSingle(dt.Rows[0]["LLength2"]);
                            this.oddInfo.LOdd.width2 = Convert.ToSingle(dt.Rows[0]["LWidth2"]);
                            this.oddInfo.LOdd.pitch2 = Convert.ToSingle(dt.Rows[0]["LPitch2"]);
                            this.oddInfo.LOdd.foot2 = Convert.ToSingle(dt.Rows[0]["LFoot2"]);
                            this.oddInfo.LOdd.count3 = Convert.ToInt32(dt.Rows[0]["LCount3"]);
                            this.oddInfo.LOdd.length3 = Convert.ToSingle(dt.Rows[0]["LLength3"]);
                            this.oddInfo.LOdd.width3 = Convert.ToSingle(dt.Rows[0]["LWidth3"]);
                            this.oddInfo.LOdd.pitch3 = Convert.ToSingle(dt.Rows[0]["LPitch3"]);
                            this.oddInfo.LOdd.foot3 = Convert.ToSingle(dt.Rows[0]["LFoot3"]);
                            this.oddInfo.LOdd.count4 = Convert.ToInt32(dt.Rows[0]["LCount4"]);
                            this.oddInfo.LOdd.length4 = Convert.ToSingle(dt.Rows[0]["LLength4"]);
                            this.oddInfo.LOdd.width4 = Convert.ToSingle(dt.Rows[0]["LWidth4"]);
                            this.oddInfo.LOdd.pitch4 = Convert.ToSingle(dt.Rows[0]["LPitch4"]);
                            this.oddInfo.LOdd.foot4 = Convert.ToSingle(dt.Rows[0]["LFoot4"]);

                            this.oddInfo.LOdd.pitch1_2 = Convert.ToSingle(dt.Rows[0]["LPitch1_2"]);
                            this.oddInfo.LOdd.pitch2_3 = Convert.ToSingle(dt.Rows[0]["LPitch2_3"]);
                            this.oddInfo.LOdd.pitch3_4 = Convert.ToSingle(dt.Rows[0]["LPitch3_4"]);

                            this.oddInfo.ROdd.groupCount = Convert.ToInt32(dt.Rows[0]["RGroupCount"]);
                            this.oddInfo.ROdd.count1 = Convert.ToInt32(dt.Rows[0]["RCount1"]);
                            this.oddInfo.ROdd.length1 = Convert.ToSingle(dt.Rows[0]["RLength1"]);
                            this.oddInfo.ROdd.width1 = Convert.ToSingle(dt.Rows[0]["RWidth1"]);
                            this.oddInfo.ROdd.pitch1 = Convert.ToSingle(dt.Rows[0]["RPitch1"]);
                            this.oddInfo.ROdd.foot1 = Convert.ToSingle(dt.Rows[0]["RFoot1"]);
                            this.oddInfo.ROdd.count2 = Convert.ToInt32(dt.Rows[0]["RCount2"]);
                            this.oddInfo.ROdd.length2 = Convert.ToSingle(dt.Rows[0]["RLength2"]);
                            this.oddInfo.ROdd.width2 = Convert.ToSingle(dt.Rows[0]["RWidth2"]);
                            this.oddInfo.ROdd.pitch2 = Convert.ToSingle(dt.Rows[0]["RPitch2"]);
                            this.oddInfo.ROdd.foot2 = Convert.ToSingle(dt.Rows[0]["RFoot2"]);
                            this.oddInfo.ROdd.count3 = Convert.ToInt32(dt.Rows[0]["RCount3"]);
                            this.oddInfo.ROdd.length3 = Convert.ToSingle(dt.Rows[0]["RLength3"]);
                            this.oddInfo.ROdd.width3 = Convert.ToSingle(dt.Rows[0]["RWidth3"]);
                            this.oddInfo.ROdd.pitch3 = Convert.ToSingle(dt.Rows[0]["RPitch3"]);
                            this.oddInfo.ROdd.foot3 = Convert.ToSingle(dt.Rows[0]["RFoot3"]);
                            this.oddInfo.ROdd.count4 = Convert.ToInt32(dt.Rows[0]["RCount4"]);
                            this.oddInfo.ROdd.length4 = Convert.ToSingle(dt.Rows[0]["RLength4"]);
                            this.oddInfo.ROdd.width4 = Convert.ToSingle(dt.Rows[0]["RWidth4"]);
                            this.oddInfo.ROdd.pitch4 = Convert.ToSingle(dt.Rows[0]["RPitch4"]);
                            this.oddInfo.ROdd.foot4 = Convert.ToSingle(dt.Rows[0]["RFoot4"]);

                            this.oddInfo.ROdd.pitch1_2 = Convert.ToSingle(dt.Rows[0]["RPitch1_2"]);
                            this.oddInfo.ROdd.pitch2_3 = Convert.ToSingle(dt.Rows[0]["RPitch2_3"]);
                            this.oddInfo.ROdd.pitch3_4 = Convert.ToSingle(dt.Rows[0]["RPitch3_4"]);

                            this.oddInfo.TOdd.groupCount = Convert.ToInt32(dt.Rows[0]["TGroupCount"]);
                            this.oddInfo.TOdd.count1 = Convert.ToInt32(dt.Rows[0]["TCount1"]);
                            this.oddInfo.TOdd.length1 = Convert.ToSingle(dt.Rows[0]["TLength1"]);
                            this.oddInfo.TOdd.width1 = Convert.ToSingle(dt.Rows[0]["TWidth1"]);
                            this.oddInfo.TOdd.pitch1 = Convert.ToSingle(dt.Rows[0]["TPitch1"]);
                            this.oddInfo.TOdd.foot1 = Convert.ToSingle(dt.Rows[0]["TFoot1"]);
                            this.oddInfo.TOdd.count2 = Convert.ToInt32(dt.Rows[0]["TCount2"]);
                            this.oddInfo.TOdd.length2 = Convert.ToSingle(dt.Rows[0]["TLength2"]);
                            this.oddInfo.TOdd.width2 = Convert.ToSingle(dt.Rows[0]["TWidth2"]);
                            this.oddInfo.TOdd.pitch2 = Convert.ToSingle(dt.Rows[0]["TPitch2"]);
                            this.oddInfo.TOdd.foot2 = Convert.ToSingle(dt.Rows[0]["TFoot2"]);
                            this.oddInfo.TOdd.count3 = Convert.ToInt32(dt.Rows[0]["TCount3"]);
                            this.oddInfo.TOdd.length3 = Convert.ToSingle(dt.Rows[0]["TLength3"]);
                            this.oddInfo.TOdd.width3 = Convert.ToSingle(dt.Rows[0]["TWidth3"]);
                            this.oddInfo.TOdd.pitch3 = Convert.ToSingle(dt.Rows[0]["TPitch3"]);
                            this.oddInfo.TOdd.foot3 = Convert.ToSingle(dt.Rows[0]["TFoot3"]);
                            this.oddInfo.TOdd.count4 = Convert.ToInt32(dt.Rows[0]["TCount4"]);
                            this.oddInfo.TOdd.length4 = Convert.ToSingle(dt.Rows[0]["TLength4"]);
                            this.oddInfo.TOdd.width4 = Convert.ToSingle(dt.Rows[0]["TWidth4"]);
                            this.oddInfo.TOdd.pitch4 = Convert.ToSingle(dt.Rows[0]["TPitch4"]);
                            this.oddInfo.TOdd.foot4 = Convert.ToSingle(dt.Rows[0]["TFoot4"]);

                            this.oddInfo.TOdd.pitch1_2 = Convert.ToSingle(dt.Rows[0]["TPitch1_2"]);
                            this.oddInfo.TOdd.pitch2_3 = Convert.ToSingle(dt.Rows[0]["TPitch2_3"]);
                            this.oddInfo.TOdd.pitch3_4 = Convert.ToSingle(dt.Rows[0]["TPitch3_4"]);

                            this.oddInfo.BOdd.groupCount = Convert.ToInt32(dt.Rows[0]["BGroupCount"]);
                            this.oddInfo.BOdd.count1 = Convert.ToInt32(dt.Rows[0]["BCount1"]);
                            this.oddInfo.BOdd.length1 = Convert.ToSingle(dt.Rows[0]["BLength1"]);
                            this.oddInfo.BOdd.width1 = Convert.ToSingle(dt.Rows[0]["BWidth1"]);
                            this.oddInfo.BOdd.pitch1 = Convert.ToSingle(dt.Rows[0]["BPitch1"]);
                            this.oddInfo.BOdd.foot1 = Convert.ToSingle(dt.Rows[0]["BFoot1"]);
                            this.oddInfo.BOdd.count2 = Convert.ToInt32(dt.Rows[0]["BCount2"]);
                            this.oddInfo.BOdd.length2 = Convert.ToSingle(dt.Rows[0]["BLength2"]);
                            this.oddInfo.BOdd.width2 = Convert.ToSingle(dt.Rows[0]["BWidth2"]);
                            this.oddInfo.BOdd.pitch2 = Convert.ToSingle(dt.Rows[0]["BPitch2"]);
                            this.oddInfo.BOdd.foot2 = Convert.ToSingle(dt.Rows[0]["BFoot2"]);
                            this.oddInfo.BOdd.count3 = Convert.ToInt32(dt.Rows[0]["BCount3"]);
                            this.oddInfo.BOdd.length3 = Convert.ToSingle(dt.Rows[0]["BLength3"]);
                            this.oddInfo.BOdd.width3 = Convert.ToSingle(dt.Rows[0]["BWidth3"]);
                            this.oddInfo.BOdd.pitch3 = Convert.ToSingle(dt.Rows[0]["BPitch3"]);
                            this.oddInfo.BOdd.foot3 = Convert.ToSingle(dt.Rows[0]["BFoot3"]);
                            this.oddInfo.BOdd.count4 = Convert.ToInt32(dt.Rows[0]["BCount4"]);
                            this.oddInfo.BOdd.length4 = Convert.ToSingle(dt.Rows[0]["BLength4"]);
                            this.oddInfo.BOdd.width4 = Convert.ToSingle(dt.Rows[0]["BWidth4"]);
                            this.oddInfo.BOdd.pitch4 = Convert.ToSingle(dt.Rows[0]["BPitch4"]);
                            this.oddInfo.BOdd.foot4 = Convert.ToSingle(dt.Rows[0]["BFoot4"]);

                            this.oddInfo.BOdd.pitch1_2 = Convert.ToSingle(dt.Rows[0]["BPitch1_2"]);
                            this.oddInfo.BOdd.pitch2_3 = Convert.ToSingle(dt.Rows[0]["BPitch2_3"]);
                            this.oddInfo.BOdd.pitch3_4 = Convert.ToSingle(dt.Rows[0]["BPitch3_4"]);

                            this.oddInfo.leadType = dt.Rows[0]["LeadType"].ToString();

                            this.picDevice.Refresh();
                            this.drawOdd.DrawODDData(this.oddInfo);
                            this.DrawOdd();
                        }

                        dt.Clear(); dt.Dispose();
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Outlines the body, then takes left, right, top and bottom in turn, outlining each lead
        /// polygon and filling each foot polygon in black. The point arrays come from CDrawData's
        /// static lists.
        /// </summary>
        private void DrawLead()
        {
            g.DrawPolygon(new Pen(Color.Black), leadInfo.BodyFolygon);

            for (int i = 0; i < CDrawData.g_ArLeft.Count; i++)
            {
                PointF[] pArLead = (PointF[])CDrawData.g_ArLeft[i];

                g.DrawPolygon(new Pen(Color.Black), pArLead);
            }

            for (int i = 0; i < CDrawData.g_ArLeftFoot.Count; i++)
            {
                PointF[] pArLead = (PointF[])CDrawData.g_ArLeftFoot[i];

                g.FillPolygon(new SolidBrush(Color.Black), pArLead);
            }

            for (int i = 0; i < CDrawData.g_ArRight.Count; i++)
            {
                PointF[] pArLead = (PointF[])CDrawData.g_ArRight[i];

                g.DrawPolygon(new Pen(Color.Black), pArLead);
            }

            for (int i = 0; i < CDrawData.g_ArRightFoot.Count; i++)
            {
                PointF[] pArLead = (PointF[])CDrawData.g_ArRightFoot[i];

                g.FillPolygon(new SolidBrush(Color.Black), pArLead);
            }

            for (int i = 0; i < CDrawData.g_ArTop.Count; i++)
            {
                PointF[] pArLead = (PointF[])CDrawData.g_ArTop[i];

                g.DrawPolygon(new Pen(Color.Black), pArLead);
            }

            for (int i = 0; i < CDrawData.g_ArTopFoot.Count; i++)
            {
                PointF[] pArLead = (PointF[])CDrawData.g_ArTopFoot[i];

                g.FillPolygon(new SolidBrush(Color.Black), pArLead);
            }

            for (int i = 0; i < CDrawData.g_ArBot.Count; i++)
            {
                PointF[] pArLead = (PointF[])CDrawData.g_ArBot[i];

                g.DrawPolygon(new Pen(Color.Black), pArLead);
            }

            for (int i = 0; i < CDrawData.g_ArBotFoot.Count; i++)
            {
                PointF[] pArLead = (PointF[])CDrawData.g_ArBotFoot[i];

                g.FillPolygon(new SolidBrush(Color.Black), pArLead);
            }
        }

        /// <summary>
        /// Each ball's first point is the corner of its bounding box; width is p1.X - p0.X and
        /// height is p2.Y - p1.Y, and a 0 to 360 degree pie fills the whole ellipse. Example:
        /// points (10,10), (14,10), (14,14) give a filled 4 by 4 circle at (10,10).
        /// </summary>
        private void DrawBGA()
        {
            g.DrawPolygon(new Pen(Color.Black), this.BGAInfo.BodyFolygon);

            for (int i = 0; i < CDrawData.g_ArBall.Count; i++)
            {
                PointF[] pArLead = (PointF[])CDrawData.g_ArBall[i];

                g.FillPie(new SolidBrush(Color.Black), pArLead[0].X, pArLead[0].Y, (pArLead[1].X - pArLead[0].X), (pArLead[2].Y - pArLead[1].Y), 0, 360);
            }
        }

        /// <summary>
        /// Uses the same lists and styles as DrawLead but in top, bottom, left, right order around
        /// the odd-shape body. It draws whatever CDrawData's lists hold when called.
        /// </summary>
        private void DrawOdd()
        {
            g.DrawPolygon(new Pen(Color.Black), this.oddInfo.BodyFolygon);

            for (int i = 0; i < CDrawData.g_ArTop.Count; i++)
            {
                PointF[] pArLead = (PointF[])CDrawData.g_ArTop[i];

                g.DrawPolygon(new Pen(Color.Black), pArLead);
            }

            for (int i = 0; i < CDrawData.g_ArTopFoot.Count; i++)
            {
                PointF[] pArLead = (PointF[])CDrawData.g_ArTopFoot[i];

                g.FillPolygon(new SolidBrush(Color.Black), pArLead);
            }

            for (int i = 0; i < CDrawData.g_ArBot.Count; i++)
            {
                PointF[] pArLead = (PointF[])CDrawData.g_ArBot[i];

                g.DrawPolygon(new Pen(Color.Black), pArLead);
            }

            for (int i = 0; i < CDrawData.g_ArBotFoot.Count; i++)
            {
                PointF[] pArLead = (PointF[])CDrawData.g_ArBotFoot[i];

                g.FillPolygon(new SolidBrush(Color.Black), pArLead);
            }

            for (int i = 0; i < CDrawData.g_ArLeft.Count; i++)
            {
                PointF[] pArLead = (PointF[])CDrawData.g_ArLeft[i];

                g.DrawPolygon(new Pen(Color.Black), pArLead);
            }

            for (int i = 0; i < CDrawData.g_ArLeftFoot.Count; i++)
            {
                PointF[] pArLead = (PointF[])CDrawData.g_ArLeftFoot[i];

                g.FillPolygon(new SolidBrush(Color.Black), pArLead);
            }

            for (int i = 0; i < CDrawData.g_ArRight.Count; i++)
            {
                PointF[] pArLead = (PointF[])CDrawData.g_ArRight[i];

                g.DrawPolygon(new Pen(Color.Black), pArLead);
            }

            for (int i = 0; i < CDrawData.g_ArRightFoot.Count; i++)
            {
                PointF[] pArLead = (PointF[])CDrawData.g_ArRightFoot[i];

                g.FillPolygon(new SolidBrush(Color.Black), pArLead);
            }
        }

        /// <summary>
        /// When the form itself repaints, the package is redrawn on picDevice through g, not on
        /// e.Graphics, with the same lead, BGA, odd priority as picDevice_Paint. The base paint
        /// runs after.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.leadInfo.BodyFolygon != null)
            {
                DrawLead();
            }
            else if (this.BGAInfo.BodyFolygon != null)
            {
                DrawBGA();
            }
            else if (this.oddInfo.BodyFolygon != null)
            {
                DrawOdd();
            }

            base.OnPaint(e);
        }

        /// <summary>
        /// Redraws the package on every repaint of the box, including those from the Refresh calls
        /// in DrawPackage and DeviceEditor_Shown.
        /// </summary>
        private void picDevice_Paint(object sender, PaintEventArgs e)
        {
            if (this.leadInfo.BodyFolygon != null)
            {
                DrawLead();
            }
            else if (this.BGAInfo.BodyFolygon != null)
            {
                DrawBGA();
            }
            else if (this.oddInfo.BodyFolygon != null)
            {
                DrawOdd();
            }
        }

        /// <summary>
        /// Refreshes once the form is visible so that a package loaded before it appeared gets
        /// painted.
        /// </summary>
        private void DeviceEditor_Shown(object sender, EventArgs e)
        {
            this.picDevice.Refresh();
        }

        /// <summary>
        /// Escape sets Cancel, which closes the modal dialog as btnCancel does, and the key still
        /// goes on to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
