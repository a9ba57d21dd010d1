/*
 * Dialog that adds or edits one BGA package record. The constructor turns the subgroup name into a
 * grid type. For an existing package it loads the package's database row into the tab controls and
 * into three one-row list views. The ball layout is kept in ballGridInfo as lines of '0'/'1'
 * characters, one line per ball row, each ended by '\n'. SetBallGrid rebuilds that text from the
 * column and row counts whenever the stored text does not fit them, and btnEditBall_Click hands it
 * to a separate grid editor. The Edit/Add button first runs DataCheck, which parses every field
 * into the shared bgaInfo object, and only then passes that object to BGASave; on success the
 * dialog closes with OK. The LED slider and its text box keep each other in step through their
 * change handlers.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Collections.Specialized;

namespace DeviceDll
{
    public partial class BGAPackageInfo : Form
    {
        /// <summary>
        /// Package name given by the caller; after a successful save it holds the saved name, so
        /// the caller can read it once the dialog returns OK.
        /// </summary>
        public string pack = string.Empty;
        public string grp;
        public string subgrp;
        public string table;
        /// <summary>
        /// Same handler instance is used both to load the row (SelectPackageInfo) and to store it
        /// (BGASave).
        /// </summary>
        private CDBHandler db = new CDBHandler();      
        /// <summary>
        /// True when adding a package: the button reads "Add" and no row is loaded.
        /// </summary>
        private bool bNew;


        /// <summary>
        /// Ball layout text; stays empty until DataInit loads it or SetBallGrid generates it.
        /// </summary>
        private string ballGridInfo = string.Empty;
        /// <summary>
        /// 1, 2 or 3 according to the subgroup name; any other name leaves it 0, and SetBallGrid
        /// then generates no pattern.
        /// </summary>
        private int gridType;
        /// <summary>
        /// Filled field by field in DataCheck; BGASave receives it only after every field has
        /// parsed.
        /// </summary>
        BGAInfo bgaInfo = new BGAInfo();

        public BGAPackageInfo(string packTable, string mainGroup, string subGroup, string packName, bool isNewCreate)
        {
            // InitializeComponent has to run first, because listView_Initial configures list views
            // that it creates.
            this.InitializeComponent();         
            this.listView_Initial();     

            this.grp = mainGroup;
            this.subgrp = subGroup;
            this.pack = packName;
            this.table = packTable;
            this.bNew = isNewCreate;


            // Only these three exact subgroup strings select a grid pattern; matching is
            // case-sensitive.
            if (subGroup == "Regular BGA")
            {
                gridType = 1;
            }
            else if (subGroup == "Checker BGA")
            {
                gridType = 2;
            }
            else if (subGroup == "Reverse Checker BGA")
            {
                gridType = 3;
            }

        
            // In add mode the fields keep their designer defaults (mostly "0"). Missing Ball
            // starts unchecked, so Edit Ball starts disabled.
            if (bNew)
            {
                btnEdit.Text = "Add";
                chkMissBall.Checked = false;
                btnEditBall.Enabled = chkMissBall.Checked;
            }
            else
            {
                btnEdit.Text = "Edit";
                this.txtPackName.Text = pack;
                // If the row cannot be loaded, Cancel is recorded as the dialog result.
                if (!this.DataInit())
                    DialogResult = DialogResult.Cancel;
            }

        }

        /// <summary>
        /// Reads only the first row returned for the package name, then copies each column into its
        /// control. It returns false, after showing a message, when the select fails.
        /// </summary>
        private bool DataInit()
        { 
            DataTable dataTable1 = new DataTable();
            if (!this.db.SelectPackageInfo(this.table, this.pack, ref dataTable1))
            {
                MessageBox.Show("데이터가 없습니다.");
                return false;
            }
           
            this.txtPackLength.Text = dataTable1.Rows[0]["SizeX"].ToString();
            this.txtPackWidth.Text = dataTable1.Rows[0]["SizeY"].ToString();
            this.txtPackHeight.Text = dataTable1.Rows[0]["SizeZ"].ToString();
            this.cboNozID.Text = dataTable1.Rows[0]["Nozzle"].ToString();

            //장비 이송
            this.listViewAxis.Items[0].SubItems[1].Text = dataTable1.Rows[0]["XYSpeed"].ToString();
            this.listViewAxis.Items[0].SubItems[2].Text = dataTable1.Rows[0]["ZSpeed"].ToString();
            this.listViewAxis.Items[0].SubItems[3].Text = dataTable1.Rows[0]["RSpeed"].ToString();
            this.listViewPick.Items[0].SubItems[1].Text = dataTable1.Rows[0]["PickTime"].ToString();
            this.listViewPick.Items[0].SubItems[2].Text = dataTable1.Rows[0]["BlowTime"].ToString();
            this.listViewPick.Items[0].SubItems[3].Text = dataTable1.Rows[0]["PlaceTime"].ToString();

            // Setting Checked raises CheckFeederAuto_CheckedChanged, which enables or disables the
            // feeder list to match.
            this.CheckFeederAuto.Checked = Convert.ToBoolean(dataTable1.Rows[0]["AutoTeach"]);
            // A DBNull cell converts to "", so this test also covers null. Empty values fall back
            // to the same defaults as the designer row: hole size 1.65, offsets 0.
            this.listViewFeederAuto.Items[0].SubItems[1].Text = (dataTable1.Rows[0]["HoleSize"].ToString().Equals(""))? "1.65" : dataTable1.Rows[0]["HoleSize"].ToString();
            this.listViewFeederAuto.Items[0].SubItems[2].Text = (dataTable1.Rows[0]["AutoTeachOffsetX"].ToString().Equals(""))? "0" : dataTable1.Rows[0]["AutoTeachOffsetX"].ToString();
            this.listViewFeederAuto.Items[0].SubItems[3].Text = (dataTable1.Rows[0]["AutoTeachOffsetY"].ToString().Equals(""))? "0" : dataTable1.Rows[0]["AutoTeachOffsetY"].ToString();

            //이미지 처리
            if (dataTable1.Rows[0]["LightDown"] != DBNull.Value && dataTable1.Rows[0]["LightDown"].ToString() != "")
            {
                // Setting the text also fires txtLEDLevel_TextChanged, which moves the slider; the
                // next line then sets the same value explicitly.
                this.txtLEDLevel.Text = dataTable1.Rows[0]["LightDown"].ToString();
                this.SliderLEDLevel.Value = Convert.ToInt32(this.txtLEDLevel.Text);
            }
            else
            {
                // With no stored light level, the level starts at 1.
                this.txtLEDLevel.Text = "1";
                this.SliderLEDLevel.Value = Convert.ToInt32(this.txtLEDLevel.Text);
            }

            if (dataTable1.Rows[0]["SizeTolerance"] != DBNull.Value && dataTable1.Rows[0]["SizeTolerance"].ToString() != "")
            {
                this.cboSizeTol.Text = dataTable1.Rows[0]["SizeTolerance"].ToString();
            }
            else
            {
                // Empty tolerance selects the first list entry, "0".
                this.cboSizeTol.SelectedIndex = 0;
            }

            this.txtCol.Text = dataTable1.Rows[0]["XCount"].ToString();
            this.txtRow.Text = dataTable1.Rows[0]["YCount"].ToString();
            this.txtXPitch.Text = dataTable1.Rows[0]["XPitch"].ToString();
            this.txtYPitch.Text = dataTable1.Rows[0]["YPitch"].ToString();
            this.txtBallHeight.Text = this.DataSetCast(dataTable1.Rows[0]["BallHeight"], (object)0).ToString();
            this.txtDiameter.Text = this.DataSetCast(dataTable1.Rows[0]["Diameter"], (object)0).ToString();

            // A stored ball tolerance above 100 is shown as 10. For example, 150 shows 10 while
            // 100 stays 100. DataSetCast maps a DBNull cell to 0 first.
            if (Convert.ToInt32(this.DataSetCast(dataTable1.Rows[0]["BallXTolerance"], (object)0)) > 100)
            {
                this.txtXTol.Text = "10";
            }
            else
            {
                this.txtXTol.Text = this.DataSetCast(dataTable1.Rows[0]["BallXTolerance"], (object)0).ToString();
            }

            if (Convert.ToInt32(this.DataSetCast(dataTable1.Rows[0]["BallYTolerance"], (object)0)) > 100)
            {
                this.txtYTol.Text = "10";
            }
            else
            {
                this.txtYTol.Text = this.DataSetCast(dataTable1.Rows[0]["BallYTolerance"], (object)0).ToString();
            }

            this.txtAngle.Text = this.DataSetCast(dataTable1.Rows[0]["GridAngle"], (object)0).ToString();
            this.txtAngleTol.Text = this.DataSetCast(dataTable1.Rows[0]["GridAngleTolerance"], (object)0).ToString();
            this.txtXLoc.Text = this.DataSetCast(dataTable1.Rows[0]["GridLocX"], (object)0).ToString();
            this.txtYLoc.Text = this.DataSetCast(dataTable1.Rows[0]["GridLocY"], (object)0).ToString();
            this.txtXLocTol.Text = this.DataSetCast(dataTable1.Rows[0]["GridLocXTolerance"], (object)0).ToString();
            this.txtYLocTol.Text = this.DataSetCast(dataTable1.Rows[0]["GridLocYTolerance"], (object)0).ToString();
            // A missing MissingBall value counts as checked, which also enables Edit Ball on the
            // next line.
            this.chkMissBall.Checked = Convert.ToBoolean(this.DataSetCast(dataTable1.Rows[0]["MissingBall"], (object)true));
            this.btnEditBall.Enabled = this.chkMissBall.Checked;
            this.ballGridInfo = dataTable1.Rows[0]["MissingBallInfo"].ToString();
            // The stored layout is checked against the counts just loaded and regenerated if it
            // does not match them.
            this.SetBallGrid();
            dataTable1.Clear();
            dataTable1.Dispose();

            return true;
        }
        /// <summary>
        /// Keeps ballGridInfo when BallNormalCheck accepts it for the current counts; otherwise it
        /// builds the default pattern for gridType. For example, with 3 columns and 2 rows, Regular
        /// gives "111\n111\n", Checker gives "101\n010\n" and Reverse Checker gives "010\n101\n".
        /// DataCheck calls it only after the counts have parsed as integers.
        /// </summary>
        private void SetBallGrid()
        {
            if (!this.BallNormalCheck(this.ballGridInfo, Convert.ToInt32(this.txtCol.Text), Convert.ToInt32(this.txtRow.Text)))
            {
                
                if (gridType == 1)
                {
                    this.ballGridInfo = string.Empty;
                    // Regular grid: every position holds a ball.
                    for (int index = 0; index < Convert.ToInt32(this.txtRow.Text); ++index)
                    {
                        string str = string.Empty;
                        for (int length = 0; length < Convert.ToInt32(this.txtCol.Text); ++length)
                            str += "1";
                        this.ballGridInfo = this.ballGridInfo + str + "\n";
                    }
                }
                else if (gridType == 2)
                {
                    ballGridInfo = string.Empty;
                    for (int index = 0; index < Convert.ToInt32(this.txtRow.Text); ++index)
                    {
                        string str = string.Empty;
                        for (int length = 0; length < Convert.ToInt32(this.txtCol.Text); ++length)
                        {
                            // Checker: a ball wherever the row and column indexes are both even or
                            // both odd.
                            if ((index % 2) == 0)
                            {
                                if ((length % 2) == 0)
                                    str += "1";
                                else
                                    str += "0";
                            }
                            else
                            {
                                if ((length % 2) == 0)
                                    str += "0";
                                else
                                    str += "1";
                            }
                        }
                        this.ballGridInfo = this.ballGridInfo + str + "\n";
                    }
                }
                else if (gridType == 3)
                {
                    this.ballGridInfo = string.Empty;
                    for (int index = 0; index < Convert.ToInt32(this.txtRow.Text); ++index)
                    {
                        string str = string.Empty;
                        for (int length = 0; length < Convert.ToInt32(this.txtCol.Text); ++length)
                        {
                            // Reverse checker: a ball wherever the row and column parities differ,
                            // the inverse of the checker pattern.
                            if ((index % 2) == 1)
                            {
                                if ((length % 2) == 0)
                                    str += "1";
                                else
                                    str += "0";
                            }
                            else
                            {
                                if ((length % 2) == 0)
                                    str += "0";
                                else
                                    str += "1";
                            }
                        }
                        this.ballGridInfo = this.ballGridInfo + str + "\n";
                    }
                }
            }

            // Writes the resulting layout to the console output.
            Console.WriteLine("Ball \n" + this.ballGridInfo);
        }

        /// <summary>
        /// A stored layout is accepted only when it has exactly row lines (each ended by '\n', as
        /// SetBallGrid writes them) and every line has exactly col characters; an empty string is
        /// always rejected.
        /// </summary>
        private bool BallNormalCheck(string ballInfo, int col, int row)
        {
            if (ballInfo == string.Empty)
                return false;
            // Trimming the trailing newlines stops the final '\n' from adding an empty element.
            // "101\n010\n" splits into ["101", "010"], which passes for col 3, row 2. Only the
            // line lengths are compared, not the characters.
            string[] strArray = ballInfo.TrimEnd('\n').Split('\n');
            if (strArray.Length != row)
                return false;
            for (int index = 0; index < strArray.Length; ++index)
            {
                if (strArray[index].Length != col)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns def for a database null and the cell value unchanged otherwise, so ToString and
        /// Convert never see DBNull here.
        /// </summary>
        private object DataSetCast(object value, object def)
        {
            if (value == DBNull.Value)
                return def;
            return value;
        }

        /// <summary>
        /// Makes cells 1 to 3 of each list view editable: the axis speeds get drop-downs from 100
        /// down to 10, while the pick times and feeder values get free-text cells. Column 0 is the
        /// 1-pixel column the designer places last.
        /// </summary>
        private void listView_Initial()
        {
            this.listViewAxis.AddSubItem = true;
            this.listViewPick.AddSubItem = true;
            this.listViewFeederAuto.AddSubItem = true;

            StringCollection sourceCol = new StringCollection();
            sourceCol.AddRange(new string[] { "100", "90", "80", "70", "60", "50", "40", "30", "20", "10" });
            this.listViewAxis.AddComboBoxCell(-1, 1, sourceCol);
            this.listViewAxis.AddComboBoxCell(-1, 2, sourceCol);
            this.listViewAxis.AddComboBoxCell(-1, 3, sourceCol);
            this.listViewPick.AddEditableCell(-1, 1);
            this.listViewPick.AddEditableCell(-1, 2);
            this.listViewPick.AddEditableCell(-1, 3);
            this.listViewFeederAuto.AddEditableCell(-1, 1);
            this.listViewFeederAuto.AddEditableCell(-1, 2);
            this.listViewFeederAuto.AddEditableCell(-1, 3);
        }

     

        /// <summary>
        /// Edit Ball is usable only while Missing Ball is checked.
        /// </summary>
        private void chkMissBall_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkMissBall.Checked)
            {
                this.btnEditBall.Enabled = true;
            }
            else
            {
                this.btnEditBall.Enabled = false;
            }
        }

        /// <summary>
        /// Passes the current counts and grid type to the editor. SetBallGrid runs first so the
        /// editor receives a layout that matches those counts. The layout is read back from the
        /// same BGABallInfo object, and only when the editor returns OK; otherwise the previous
        /// layout is kept.
        /// </summary>
        private void btnEditBall_Click(object sender, EventArgs e)
        {
            BGABallInfo BGABallGridInfo = new BGABallInfo();
            BGABallGridInfo.Col = Convert.ToInt32(this.txtCol.Text);
            BGABallGridInfo.Row = Convert.ToInt32(this.txtRow.Text);
                       

            this.SetBallGrid(); 
            BGABallGridInfo.ballInfo = this.ballGridInfo;

            BGABallGridInfo.GridType = this.gridType;
            EditBallGird editBallGird = new EditBallGird(BGABallGridInfo);
            if (editBallGird.ShowDialog() == DialogResult.OK)
            {
                this.ballGridInfo = BGABallGridInfo.ballInfo;            
            }
        }

        /// <summary>
        /// Validates the fields in order and copies each one into bgaInfo. It stops at the first
        /// value that fails to parse, names it in a message and returns false. Fields earlier in
        /// the order may already have been written to bgaInfo, but nothing is saved.
        /// </summary>
        private bool DataCheck()
        {
            int val2 = 0;
            float val1 = 0.0f; 

            if (this.txtPackName.Text == string.Empty)
            {
                MessageBox.Show("PackageName is Empty");
                return false;
            }
            bgaInfo.packageName = this.txtPackName.Text;
            bgaInfo.group = this.grp;
            bgaInfo.subGroup = this.subgrp;
            // The size tolerance is converted directly rather than through TryParse, unlike the
            // fields below.
            bgaInfo.sizeTol = Convert.ToInt32(this.cboSizeTol.Text);
            bgaInfo.gridType = this.gridType;

            if (!float.TryParse(this.txtPackLength.Text, out val1))
            {
                MessageBox.Show("Length Data is incorrect");
                return false;
            }
            
            bgaInfo.sizeX = val1;
            if (!float.TryParse(this.txtPackWidth.Text, out val1))
            {
                MessageBox.Show("Width Data is incorrect");
                return false;
            }
            
            bgaInfo.sizeY = val1;
            if (!float.TryParse(this.txtPackHeight.Text, out val1))
            {
                MessageBox.Show("Height Data is incorrect");
                return false;
            }
            bgaInfo.sizeZ = val1;
            // Any integer is accepted here; the 255 cap comes from txtLEDLevel_TextChanged.
            if (!int.TryParse(this.txtLEDLevel.Text, out val2))
            {
                MessageBox.Show("LedLevel Data is incorrect");
                return false;
            }
            bgaInfo.light = val2;

            // Columns and rows must parse as integers before SetBallGrid below uses them.
            if (!int.TryParse(this.txtCol.Text, out val2))
            {
                MessageBox.Show("Column Count is incorrect");
                return false;
            }
            

            bgaInfo.xCount = val2;
            if (!int.TryParse(this.txtRow.Text, out val2))
            {
                MessageBox.Show("Row Count is incorrect");
                return false;
            }
            
            bgaInfo.yCount = val2;
            if (!float.TryParse(this.txtXPitch.Text, out val1))
            {
                MessageBox.Show("X-Pitch Data is incorrect");
                return false;
            }
            
            bgaInfo.xPitch = val1;
            if (!float.TryParse(this.txtYPitch.Text, out val1))
            {
                MessageBox.Show("Y-Pitch Data is incorrect");
                return false;
            }
            
            bgaInfo.yPitch = val1;

            if (!int.TryParse(this.txtXTol.Text, out val2))
            {
                MessageBox.Show("X-Tolerance is incorrect");
                return false;
            }
            
            bgaInfo.xTol = val2;
            if (!int.TryParse(this.txtYTol.Text, out val2))
            {
                MessageBox.Show("Y-Tolerance is incorrect");
                return false;
            }
            
            bgaInfo.yTol = val2;
            if (!float.TryParse(this.txtDiameter.Text, out val1))
            {
                MessageBox.Show("Diameter is incorrect");
                return false;
            }
            
            bgaInfo.diameter = val1;
            if (!float.TryParse(this.txtBallHeight.Text, out val1))
            {
                MessageBox.Show("BallHeight is incorrect");
                return false;
            }
            
            bgaInfo.ballHeight = val1;
            if (!float.TryParse(this.txtAngle.Text, out val1))
            {
                MessageBox.Show("Grid Angle is incorrect");
                return false;
            }
            
            bgaInfo.gridAngle = val1;
            if (!float.TryParse(this.txtAngleTol.Text, out val1))
            {
                MessageBox.Show("Grid Angle Toloerance is incorrect");
                return false;
            }
            
            bgaInfo.gridAngleTol = val1;
            if (!float.TryParse(this.txtXLoc.Text, out val1))
            {
                MessageBox.Show("Grid Location-X is incorrect");
                return false;
            }
            
            bgaInfo.gridLocX = val1;
            if (!float.TryParse(this.txtYLoc.Text, out val1))
            {
                MessageBox.Show("Grid Location-Y is incorrect");
                return false;
            }
            
            bgaInfo.gridLocY = val1;
            if (!float.TryParse(this.txtXLocTol.Text, out val1))
            {
                MessageBox.Show("Grid Location-X Tolerance is incorrect");
                return false;
            }
            
            bgaInfo.gridLocXTol = val1;
            if (!float.TryParse(this.txtYLocTol.Text, out val1))
            {
                MessageBox.Show("Grid Location-Y Tolerance is incorrect");
                return false;
            }
            
            bgaInfo.gridLocYTol = val1;
            bgaInfo.missingBall = this.chkMissBall.Checked;
            // Rebuilt after the counts are parsed, so a layout left over from earlier counts is
            // replaced by the default pattern.
            this.SetBallGrid();
            bgaInfo.ballInfo = this.ballGridInfo;
            bgaInfo.nozzle = this.cboNozID.Text;
            // The speeds, times and auto-teach values are converted from the list view text; one
            // that is no number shows a message and nothing is saved.
            try
            {
                bgaInfo.xySpeed = Convert.ToInt32(this.listViewAxis.Items[0].SubItems[1].Text);
                bgaInfo.zSpeed = Convert.ToInt32(this.listViewAxis.Items[0].SubItems[2].Text);
                bgaInfo.rSpeed = Convert.ToInt32(this.listViewAxis.Items[0].SubItems[3].Text);
                bgaInfo.pickTime = Convert.ToInt32(this.listViewPick.Items[0].SubItems[1].Text);
                bgaInfo.blowTime = Convert.ToInt32(this.listViewPick.Items[0].SubItems[2].Text);
                bgaInfo.placeTime = Convert.ToInt32(this.listViewPick.Items[0].SubItems[3].Text);
                bgaInfo.autoTeach = this.CheckFeederAuto.Checked;
                bgaInfo.holeSize = Convert.ToSingle(this.listViewFeederAuto.Items[0].SubItems[1].Text);
                bgaInfo.autoTeachOffsetX = Convert.ToSingle(this.listViewFeederAuto.Items[0].SubItems[2].Text);
                bgaInfo.autoTeachOffsetY = Convert.ToSingle(this.listViewFeederAuto.Items[0].SubItems[3].Text);
            }
            catch (Exception e) when (e is FormatException || e is OverflowException)
            {
                MessageBox.Show("Speed, time or auto teach value is incorrect");
                return false;
            }

            return true;

        }

        /// <summary>
        /// Saves only after DataCheck succeeds. On a successful save the name is copied back to
        /// pack and the OK result closes the dialog; on failure a message is shown and the dialog
        /// stays open.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (!this.DataCheck())
                return;
            if (db.BGASave(bgaInfo))
            {
                pack = bgaInfo.packageName;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("저장되지 않았습니다.");
            }

        }

        /// <summary>
        /// Setting the text fires txtLEDLevel_TextChanged, which writes the same value back to the
        /// slider.
        /// </summary>
        private void SliderLEDLevel_ValueChanged(object sender, EventArgs e)
        {
            this.txtLEDLevel.Text = this.SliderLEDLevel.Value.ToString();
        }

        /// <summary>
        /// Text that is not an integer is replaced by the slider's value. Values above 255 are
        /// rewritten as "255"; for example, typing 300 gives text 255 and slider 255. Each rewrite
        /// of Text re-enters this handler once with the corrected text.
        /// </summary>
        private void txtLEDLevel_TextChanged(object sender, EventArgs e)
        {
            int result = 0;
            if (!int.TryParse(this.txtLEDLevel.Text, out result))
            {
                this.txtLEDLevel.Text = this.SliderLEDLevel.Value.ToString();
            }
            else
            {
                if (result > 255)
                    this.txtLEDLevel.Text = "255";
                this.SliderLEDLevel.Value = Convert.ToInt32(this.txtLEDLevel.Text);
            }
        }

        private void CheckFeederAuto_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts the feeder list disabled and hides it together with this check
            // box.
            this.listViewFeederAuto.Enabled = this.CheckFeederAuto.Checked;
        }

        /// <summary>
        /// Escape sets the Cancel result, which closes a dialog shown modally; the key is still
        /// passed on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
                this.DialogResult = DialogResult.Cancel;
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}

#pragma warning restore 1591
