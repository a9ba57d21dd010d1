/*
 * Loads a spreadsheet or delimited text file into a grid, lets the user map grid columns to
 * package, part, location, X, Y and R fields, and writes the mapped rows into the shared
 * Global.g_JobData job. Picking a file in btnFile_Click checks the spreadsheet header with
 * ExcelFileType, builds ConnStr, fills the grid through OpenExcel or CheckTextFile, then rebuilds
 * the mapping combo boxes from the grid columns. Save runs from the OK button or the Enter key. It
 * validates each mapped column into its ArrayList, rebuilds the job with CreateFile, and resolves
 * pick entries against the part and package databases in DBMatch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace NorteVel
{
    /// <summary>
    /// Borderless form that the user drags by its top panel. Its result becomes DialogResult.OK,
    /// with Define.bSave set, only after Save succeeds.
    /// </summary>
    public class ExcelImport : Form
    {
        /// <summary>
        /// Drag state. MouseDown sets it and records the cursor and form positions at the press,
        /// MouseMove reads it, and MouseUp clears it.
        /// </summary>
        private bool dragging = false;
        private Point dragCursorPoint;
        private Point dragFormPoint;

        /// <summary>
        /// Set in btnFile_Click from the detected file type. OpenExcel opens this string rather
        /// than using its arguments, so it must be assigned before OpenExcel runs.
        /// </summary>
        string ConnStr = "";
        /// <summary>
        /// Format templates: {0} is the file path, {1} is HDR and {2} is IMEX. btnFile_Click passes
        /// HDR=NO, so the first sheet row is read as data, not as column headers.
        /// </summary>
        string ConnectStrFrm_Excel97_2003 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"{0}\";Mode=ReadWrite|Share Deny None;Extended Properties='Excel 8.0; HDR={1}; IMEX={2}';Persist Security Info=False";
        string ConnectStrFrm_Excel = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=\"{0}\";Mode=ReadWrite|Share Deny None;Extended Properties='Excel 12.0; HDR={1}; IMEX={2}';Persist Security Info=False";
        /// <summary>
        /// Last result of ExcelFileType: 0 or 1 for the matched signature row, -1 for no match, -2
        /// for a read failure, -3 for an open failure.
        /// </summary>
        int excelType = -1;

        /// <summary>
        /// Per-row values from the mapped columns, appended in grid row order, so index i in each
        /// list means grid row i. Save clears all six lists before it fills them.
        /// </summary>
        ArrayList arPack = new ArrayList();
        ArrayList arPart = new ArrayList();
        ArrayList arLoc = new ArrayList();
        ArrayList arX = new ArrayList();
        ArrayList arY = new ArrayList();
        ArrayList arR = new ArrayList();

        private IContainer components = null;
        private DataGridView grdExcel;
        private TextBox txtPath;
        private Button btnFile;
        private Panel pnlMove;
        private Label label3;
        private Button btnCancel;
        private Button btnOK;
        private Label label1;
        private Label label2;
        private ComboBox cboPack;
        private ComboBox cboPart;
        private ComboBox cboLoc;
        private Label label4;
        private ComboBox cboR;
        private Label label5;
        private ComboBox cboY;
        private ComboBox cboX;
        private Label label6;
        private Label label7;
        private Label label8;
        private ComboBox cboSplite;

        /// <summary>
        /// CheckTextFile compares cboSplite.Text with these item names, ignoring case. Any name it
        /// does not recognize falls back to comma.
        /// </summary>
        public ExcelImport()
        {
            InitializeComponent();

            cboSplite.Items.Clear();
            cboSplite.Items.Add("Tab");
            cboSplite.Items.Add("Comma");
            cboSplite.Items.Add("Space");
            cboSplite.SelectedIndex = 0;
        }

        /// <summary>
        /// Reads the first five bytes of the file and returns the index of the ExcelType_xlsBytes
        /// row they match, or -1 if they match neither row. It shows the exception message and
        /// returns -3 if the open fails, and returns -2 if the read throws. FileShare.ReadWrite
        /// lets the open succeed while another process has the file open for writing.
        /// </summary>
        public int ExcelFileType(string XlsFile)
        {
            byte[,] ExcelType_xlsBytes = new byte[,] { { 0xD0, 0xCF, 0x11, 0xE0, 0xA1 }, { 0x50, 0x4B, 0x03, 0x04, 0x14 } };
            // xls = ( 208, 207, 17, 224, 161 )
            // xlsx = ( 80, 75, 3, 4, 20 )
            int ExcelType = -1;
            FileStream sStream = null;
            try
            {
                FileInfo info = new FileInfo(XlsFile);
                //Open File with Read Mode
                sStream = info.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            }
            catch (System.Exception ex)
            {
                Global.MessageOpen(ex.Message);
                return -3;	//Open File Fail !!
            }
            try
            {
                byte[] ExlstreamBytes = new byte[5];
                sStream.Read(ExlstreamBytes, 0, 5);
                // For each signature row, the inner loop breaks at the first byte that differs.
                // Reaching i == 4 means all five bytes matched, and that row index is recorded. A
                // file shorter than five bytes leaves zeros at the end of the buffer, and those
                // zeros are compared too.
                for (int y = 0; y < 2; y++)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        if (ExlstreamBytes[i] != ExcelType_xlsBytes[y, i])
                            break;
                        if (i == 4)
                            ExcelType = y;
                    }
                    // Stops at the first matching row, so a later row cannot replace the result.
                    if (ExcelType >= 0)
                        break;
                }
            }
            catch
            {
                ExcelType = -2;
            }
            finally
            {
                // Runs after both a normal read and a failed read, so the stream is closed either
                // way.
                sStream.Close();
            }
            return ExcelType;
        }

        /// <summary>
        /// Private wrapper over ExcelFileType that btnFile_Click calls.
        /// </summary>
        private int ExcelType(string FileName)
        {
            return ExcelFileType(FileName);
        }
        
        /// <summary>
        /// Lists the provider's TABLE entries and fills one DataTable for each entry whose name
        /// contains '$'. Each table is named after its entry with '$' and single quotes removed;
        /// for example, the entry 'Sheet 1$' becomes table Sheet 1. Tables are added in schema
        /// order, and the caller uses Tables[0].
        /// </summary>
        private DataSet OpenExcel(string FileName, bool UseHeader)
        {
            DataSet ds = null;
            OleDbConnection conn = null;
            OleDbDataAdapter da = null;
           
            try
            {
                conn = new OleDbConnection(ConnStr);
                conn.Open();

                // The fourth restriction position is TABLE_TYPE, so only entries of type TABLE are
                // returned.
                DataTable dt = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

                ds = new DataSet();
                foreach (DataRow row in dt.Rows)
                {
                    da = new OleDbDataAdapter(row["TABLE_NAME"].ToString(), conn);
                    // TableDirect makes the adapter read the whole table by name, so TABLE_NAME is
                    // used as the command text without building a SELECT.
                    da.SelectCommand.CommandType = CommandType.TableDirect;
                    // With AcceptChangesDuringFill off, the filled rows stay in the Added state.
                    da.AcceptChangesDuringFill = false;
                    string tableName = row["TABLE_NAME"].ToString().Replace("$", string.Empty).Replace("'", string.Empty);
                    // Entries without '$' get an adapter but are never filled.
                    if (row["TABLE_NAME"].ToString().Contains("$"))
                    {
                        da.Fill(ds, tableName);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closes the connection whether or not a Fill throws; the exception then reaches
                // the caller.
                if (conn != null)
                    conn.Close();
            }
            return ds;
        }

        private void ExcelImport_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens one file chosen by the user. Files ending in .xls or .xlsx, in any letter case, go
        /// through signature detection and OpenExcel, and every other extension is parsed as
        /// delimited text. The grid columns are cleared first, and the mapping combos are rebuilt
        /// from the new columns at the end.
        /// </summary>
        private void btnFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel File|*.xls;*.xlsx|Text File|*.txt";
            ofd.RestoreDirectory = true;
            ofd.Multiselect = false;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                grdExcel.Columns.Clear();
                txtPath.Text = ofd.FileName;
                string ext = Path.GetExtension(txtPath.Text);
                if (ext.ToUpper().Equals(".XLS") || ext.ToUpper().Equals(".XLSX"))
                {
                    excelType = this.ExcelType(txtPath.Text);
                    // Signature row 1 selects the ConnectStrFrm_Excel template and row 0 selects
                    // the 97-2003 template. Both use HDR=NO and IMEX=1.
                    if (excelType == 1)
                    {
                        ConnStr = string.Format(ConnectStrFrm_Excel, txtPath.Text, "NO", "1");
                    }
                    else if (excelType == 0)
                    {
                        ConnStr = string.Format(ConnectStrFrm_Excel97_2003, txtPath.Text, "NO", "1");
                    }
                    else
                    {
                        // A value of -1 and a failure code (-2 or -3) each show their own message
                        // and return before OpenExcel, so the combos are not rebuilt. For -3 this
                        // is a second message, after the one ExcelFileType already showed.
                        if (excelType == -1)
                        {
                            Global.MessageOpen("엑셀 파일형식이 아닙니다.");
                            return;
                        }
                        else
                        {
                            // .xlsm 파일 또는 .xlam 파일을 열수 없음...
                            Global.MessageOpen("형식검사중 오류가 발생하였습니다.");
                            return;
                        }
                    }

                    // Only the first filled sheet is shown. DeleteCheckRow then removes rows in
                    // which every cell is blank.
                    DataSet ds = OpenExcel(txtPath.Text, false);
                    grdExcel.DataSource = ds.Tables[0];
                    DeleteCheckRow();
                }
                else
                {
                    CheckTextFile(txtPath.Text);
                }
                // Runs after both the spreadsheet branch and the text branch, so the combos always
                // list the current grid headers.
                ComboBoxDataSet();
            }
        }

        /// <summary>
        /// Splits each non-blank line on the delimiter chosen in cboSplite and stores the pieces as
        /// one row of string cells. The first non-blank line fixes the column count, with columns
        /// named F1 to Fn by DataTableColumnSet; for example, Comma with the first line "R1,10,20"
        /// gives columns F1, F2, F3. If an exception occurs, the message is shown and the grid's
        /// DataSource is not replaced.
        /// </summary>
        private void CheckTextFile(string path)
        {
            StreamReader sr = new StreamReader(path);
            DataTable dt = new DataTable();
            int row = 0;
            DataRow dr = null;
            char splitter = ',';

            try
            {
                if (cboSplite.Text.ToUpper() == "COMMA")
                    splitter = ',';
                else if (cboSplite.Text.ToUpper() == "TAB")
                    splitter = '\t';
                else if (cboSplite.Text.ToUpper() == "SPACE")
                    splitter = ' ';
                else 
                    splitter = ',';

                while (!sr.EndOfStream)
                {
                    string tempData = sr.ReadLine();
                    if (tempData.Trim().Equals(string.Empty))
                        continue;
                    // Replaces each pair of adjacent tabs with a single tab before splitting,
                    // whatever the chosen delimiter is. A doubled tab then yields no empty field,
                    // but a run of three tabs still leaves one.
                    tempData = tempData.Replace("\t\t", "\t");
                    string[] tempData2 = tempData.Split(splitter);

                    // row counts only the rows that were added, because blank lines skip before it
                    // is incremented. So the first non-blank line, not the first line of the file,
                    // sets the columns.
                    if (row == 0)
                    {
                        DataTableColumnSet(tempData2.Length, ref dt);
                    }
                    dr = dt.NewRow();
                    for (int i = 0; i < tempData2.Length; i++)
                        dr[i] = tempData2[i];

                    dt.Rows.Add(dr);
                    row++;
                }
                grdExcel.DataSource = dt;
                sr.Close();
                sr.Dispose();
            }
            catch (Exception ex)
            {
                sr.Close();
                sr.Dispose();
                Global.MessageOpen(ex.Message);
            }
        }

        /// <summary>
        /// Adds colCount columns named F1 to F{colCount}; for example, 3 gives F1, F2 and F3.
        /// </summary>
        private void DataTableColumnSet(int colCount, ref DataTable dt)
        {
            DataColumn col = null;
            for (int index = 0; index < colCount; index++)
            {
                col = new DataColumn("F" + (index + 1).ToString());
                dt.Columns.Add(col);
            }
        }

        /// <summary>
        /// Refills every top-level ComboBox except cboSplite with "NONE" followed by each grid
        /// column header, then selects NONE. Item k (k &gt;= 1) therefore stands for grid column
        /// k-1. Save treats the literal text "NONE" as meaning the field is not mapped. Setting
        /// SelectedIndex to 0 raises cbo_SelectedIndexChanged, which returns at once for index 0.
        /// </summary>
        private void ComboBoxDataSet()
        {
            foreach (ComboBox tempCbo in Controls.OfType<ComboBox>())
            {
                if (tempCbo.Name == "cboSplite")
                    continue;
                tempCbo.Items.Clear();
                tempCbo.Items.Add("NONE");
                foreach (DataGridViewColumn tempCol in grdExcel.Columns)
                {
                    tempCbo.Items.Add(tempCol.HeaderText);
                }
                tempCbo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Keeps each grid column mapped to at most one field. If a non-NONE choice has the same
        /// index that another mapping combo already holds, a message is shown and the changed combo
        /// is reset to NONE. That reset raises this event again, which returns at index 0. Index 0
        /// is exempt, so any number of fields can stay NONE.
        /// </summary>
        private void cbo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            if (cbo.SelectedIndex == 0)
                return;

            foreach (ComboBox tempCbo in Controls.OfType<ComboBox>())
            {
                if (tempCbo.Name == "cboSplite")
                    continue;
                if (tempCbo.Name == cbo.Name)
                    continue;

                if (tempCbo.SelectedIndex == cbo.SelectedIndex)
                {
                    Global.MessageOpen("한개 이상의 컬럼이 선택되었습니다.");

                    cbo.SelectedIndex = 0;
                    return;
                }
            }
        }

        /// <summary>
        /// Finds the grid column whose header text equals colName, then checks every row. An empty
        /// cell, or one float.TryParse rejects, shows a message naming the field and returns false.
        /// Accepted cells are appended to arTemp as their original text, and CreateFile later
        /// converts them with Convert.ToSingle; both parse with the current culture. After a
        /// failure, arTemp keeps the rows already added until the next ClearArray.
        /// </summary>
        private bool LocationDataCheck(string colName, string type, ArrayList arTemp)
        {
            int colIndex = 0;
            for (colIndex = 0; colIndex < grdExcel.Columns.Count; colIndex++)
            {
                if (grdExcel.Columns[colIndex].HeaderCell.Value.ToString() == colName)
                    break;
            }

            float temp = 0f;
            for (int i = 0; i < grdExcel.Rows.Count; i++)
            {
                if (grdExcel.Rows[i].Cells[colIndex].Value.ToString() == string.Empty)
                {
                    Global.MessageOpen(type + " 컬럼에 값이 없습니다.");
                    return false;
                }
                if (!float.TryParse(grdExcel.Rows[i].Cells[colIndex].Value.ToString(), out temp))
                {
                    Global.MessageOpen(type + " 컬럼에 포맷 형식이 올바르지 않습니다.");
                    return false;
                }
                arTemp.Add(grdExcel.Rows[i].Cells[colIndex].Value.ToString());
            }
            return true;
        }

        /// <summary>
        /// Same column lookup and empty-cell check as LocationDataCheck, but with no numeric test,
        /// and the stored values are trimmed. A cell holding only spaces passes the empty test and
        /// is stored as an empty string.
        /// </summary>
        private bool PackagePartLocIDDataCheck(string colName, string type, ArrayList arTemp)
        {
            int colIndex = 0;
            for (colIndex = 0; colIndex < grdExcel.Columns.Count; colIndex++)
            {
                if (grdExcel.Columns[colIndex].HeaderCell.Value.ToString() == colName)
                    break;
            }

            for (int i = 0; i < grdExcel.Rows.Count; i++)
            {
                if (grdExcel.Rows[i].Cells[colIndex].Value.ToString() == string.Empty)
                {
                    Global.MessageOpen(type + " 컬럼에 값이 없습니다.");
                    return false;
                }
                arTemp.Add(grdExcel.Rows[i].Cells[colIndex].Value.ToString().Trim());
            }
            return true;
        }

        /// <summary>
        /// Called at the start of every Save, so lists from an earlier failed attempt do not carry
        /// over.
        /// </summary>
        private void ClearArray()
        {
            arPack.Clear();
            arPart.Clear();
            arLoc.Clear();
            arX.Clear();
            arY.Clear();
            arR.Clear();
        }

        /// <summary>
        /// Rebuilds Global.g_JobData from the lists after ClearJob.ClearJobData resets it. With a
        /// part column, each distinct part name becomes one pickData entry with a generated package
        /// name NONE_n, and each grid row i becomes placeData[i]. Without a part column, a single
        /// NONE pick entry is made and the place count comes from arX. Location IDs and X, Y, R
        /// values are then copied row by row, with generated LOC_n IDs where none were given.
        /// </summary>
        private void CreateFile()
        {
            Dictionary<string, string> dicPack = new Dictionary<string, string>();
            ClearJob clear = new ClearJob();
            clear.ClearJobData();

           
            int pkgIndex = 0;
            if (arPart.Count != 0)
            {
                for (int i = 0; i < arPart.Count; i++)
                {
                    // Example: parts R1, C1, R1 give pick entries R1 with NONE_1 and C1 with
                    // NONE_2, so PickNo is 2 and PlaceNo is 3. Every row still gets its own
                    // placeData entry.
                    if (!dicPack.ContainsKey(arPart[i].ToString()))
                    {
                        dicPack.Add(arPart[i].ToString().Trim(), "NONE_" + (pkgIndex + 1).ToString());
                        Global.g_JobData.pickData[pkgIndex].Index = pkgIndex;
                        Global.g_JobData.pickData[pkgIndex].Name = arPart[i].ToString().Trim();
                        Global.g_JobData.pickData[pkgIndex].PackageName = "NONE_" + (pkgIndex + 1).ToString();
                        pkgIndex++;
                    }
                    Global.g_JobData.placeData[i].Index = i;
                    Global.g_JobData.placeData[i].Name = arPart[i].ToString().Trim();
                }
                Global.g_JobData.options.PickNo = dicPack.Count;
                Global.g_JobData.options.PlaceNo = arPart.Count;
            }
            else
            {
                Global.g_JobData.pickData[0].Index = 0;
                Global.g_JobData.pickData[0].Name = "NONE";
                Global.g_JobData.pickData[0].PackageName = "NONE_1";
                
                for(int i = 0; i < arX.Count; i++)
                {
                    Global.g_JobData.placeData[i].Index = i;
                    Global.g_JobData.placeData[i].Name = "NONE";
                }
                Global.g_JobData.options.PickNo = 1;
                Global.g_JobData.options.PlaceNo = arX.Count;
            }

            // Location IDs from the file are copied by row index. Otherwise LOC_1 to LOC_n are
            // generated for the arX rows only.
            if (arLoc.Count != 0)
            {
                for (int i = 0; i < arLoc.Count; i++)
                {
                    Global.g_JobData.placeData[i].LocID = arLoc[i].ToString().Trim();
                }
            }
            else
            {
                for (int i = 0; i < arX.Count; i++)
                {
                    Global.g_JobData.placeData[i].LocID = "LOC_" + (i + 1).ToString();
                }
            }

            // X, Y and R are written only for mapped columns. An unmapped coordinate keeps the
            // value that was present after ClearJobData.
            if (arX.Count != 0)
            {
                for (int i = 0; i < arX.Count; i++)
                {
                    Global.g_JobData.placeData[i].Pos.Org.x = Convert.ToSingle(arX[i]);
                }
            }
            if (arY.Count != 0)
            {
                for (int i = 0; i < arY.Count; i++)
                {
                    Global.g_JobData.placeData[i].Pos.Org.y = Convert.ToSingle(arY[i]);
                }
            }
            if (arR.Count != 0)
            {
                for (int i = 0; i < arR.Count; i++)
                {
                    Global.g_JobData.placeData[i].Pos.Org.r = Convert.ToSingle(arR[i]);
                }
            }

            // Final fallback, checked only on the first place. For example, with part mapped to 3
            // rows and neither location nor X mapped, the loop above ran zero times; if LocID is
            // still empty, LOC_1 to LOC_3 are assigned here across PlaceNo.
            if(Global.g_JobData.placeData[0].LocID == "")
            {
                for(int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
                {
                    Global.g_JobData.placeData[i].LocID = "LOC_" + (i + 1).ToString();
                }
            }
            dicPack.Clear();
        }

        /// <summary>
        /// Like CreateFile, but pick entries also use the package column. With both part and
        /// package, part names become pick names and each part takes the package of its first row.
        /// With part only, PackageName is NONE. With package only, one pick entry is made per
        /// distinct package. With neither, there is a single NONE entry, as in CreateFile.
        /// </summary>
        private void CreateJobFile()
        {
            Dictionary<string, string> dicPack = new Dictionary<string, string>();
            ClearJob clear = new ClearJob();
            clear.ClearJobData();

            int pkgIndex = 0;
            if (arPart.Count != 0 && arPack.Count != 0)
            {
                for (int i = 0; i < arPart.Count; i++)
                {
                    if (!dicPack.ContainsKey(arPart[i].ToString()))
                    {
                        // Only the first row of a repeated part sets its package; for example,
                        // rows (R1,0402) and (R1,0603) give one pick entry R1 with package 0402.
                        dicPack.Add(arPart[i].ToString(), arPack[i].ToString());
                        Global.g_JobData.pickData[pkgIndex].Index = pkgIndex;
                        Global.g_JobData.pickData[pkgIndex].Name = arPart[i].ToString();
                        Global.g_JobData.pickData[pkgIndex].PackageName = arPack[i].ToString();
                        pkgIndex++;
                    }
                    Global.g_JobData.placeData[i].Index = i;
                    Global.g_JobData.placeData[i].Name = arPart[i].ToString();
                }
                Global.g_JobData.options.PickNo = dicPack.Count;
                Global.g_JobData.options.PlaceNo = arPack.Count;
            }
            else if (arPart.Count != 0 && arPack.Count == 0)
            {
                for (int i = 0; i < arPart.Count; i++)
                {
                    if (!dicPack.ContainsKey(arPart[i].ToString()))
                    {
                        dicPack.Add(arPart[i].ToString(), pkgIndex.ToString());
                        Global.g_JobData.pickData[pkgIndex].Index = pkgIndex;
                        Global.g_JobData.pickData[pkgIndex].Name = arPart[i].ToString();
                        Global.g_JobData.pickData[pkgIndex].PackageName = "NONE";
                        pkgIndex++;
                    }
                    Global.g_JobData.placeData[i].Index = i;
                    Global.g_JobData.placeData[i].Name = arPart[i].ToString();
                }
                Global.g_JobData.options.PickNo = dicPack.Count;
                Global.g_JobData.options.PlaceNo = arPart.Count;
            }
            else if (arPart.Count == 0 && arPack.Count != 0)
            {
                for (int i = 0; i < arPack.Count; i++)
                {
                    if (!dicPack.ContainsKey(arPack[i].ToString()))
                    {
                        dicPack.Add(arPack[i].ToString(), pkgIndex.ToString());
                        Global.g_JobData.pickData[pkgIndex].Index = pkgIndex;
                        Global.g_JobData.pickData[pkgIndex].Name = "NONE_" + pkgIndex.ToString();
                        Global.g_JobData.pickData[pkgIndex].PackageName = arPack[i].ToString();
                        pkgIndex++;
                    }
                    Global.g_JobData.placeData[i].Index = i;
                    Global.g_JobData.placeData[i].Name = "NONE_" + pkgIndex.ToString();
                }
                Global.g_JobData.options.PickNo = dicPack.Count;
                Global.g_JobData.options.PlaceNo = arPack.Count;
            }
            else if(arPart.Count == 0 && arPack.Count == 0)
            {
                Global.g_JobData.pickData[0].Index = 0;
                Global.g_JobData.pickData[0].Name = "NONE";
                Global.g_JobData.pickData[0].PackageName = "NONE_1";

                for (int i = 0; i < arX.Count; i++)
                {
                    Global.g_JobData.placeData[i].Index = i;
                    Global.g_JobData.placeData[i].Name = "NONE";
                }
                Global.g_JobData.options.PickNo = 1;
                Global.g_JobData.options.PlaceNo = arX.Count;
            }

            // Location, coordinate and fallback-ID handling from here on matches CreateFile,
            // except that location IDs are stored without a Trim.
            if (arLoc.Count != 0)
            {
                for (int i = 0; i < arLoc.Count; i++)
                {
                    Global.g_JobData.placeData[i].LocID = arLoc[i].ToString();
                }
            }
            else
            {
                for(int i = 0; i < arX.Count; i++)
                {
                    Global.g_JobData.placeData[i].LocID = "LOC_" + (i + 1).ToString();
                }
            }

            if (arX.Count != 0)
            {
                for (int i = 0; i < arX.Count; i++)
                {
                    Global.g_JobData.placeData[i].Pos.Org.x = Convert.ToSingle(arX[i]);
                }
            }
            if (arY.Count != 0)
            {
                for (int i = 0; i < arY.Count; i++)
                {
                    Global.g_JobData.placeData[i].Pos.Org.y = Convert.ToSingle(arY[i]);
                }
            }
            if (arR.Count != 0)
            {
                for (int i = 0; i < arR.Count; i++)
                {
                    Global.g_JobData.placeData[i].Pos.Org.r = Convert.ToSingle(arR[i]);
                }
            }

            if (Global.g_JobData.placeData[0].LocID == "")
            {
                for(int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
                {
                    Global.g_JobData.placeData[i].LocID = "LOC_" + (i + 1).ToString();
                }
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can be placed inside a '...' SQL literal, and
        /// turns null into an empty string; for example, 5'R becomes 5''R.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// For each pick entry, looks up its Name as Code in the PART table. For a part that is not
        /// found, the user fills it in through UndefinedData; Cancel returns false for the whole
        /// import, and otherwise the entry is inserted into the part database. For a known part,
        /// PkgCode comes from the part row, and GROUP and SUBGROUP come from the package table
        /// named by PkgType. dt is reused for every query and cleared between them.
        /// </summary>
        private bool DBMatch()
        {
            string qry = string.Empty;
            DataTable dt = new DataTable();

            for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
            {
                qry = "SELECT * FROM PART WHERE `Code` = '" + SqlText(Global.g_JobData.pickData[i].Name) + "'";
                Global.g_DB.ExecuteReader(qry, Define.partDB, ref dt);
                if (dt.Rows.Count == 0)
                {
                    // Hides the loading indicator before the modal dialog so the dialog is
                    // visible; nothing here shows the indicator again.
                    Global.g_MainForm.HideLoading();
                    UndefinedData undefined = new UndefinedData(Global.g_JobData.pickData[i], 1);
                    if (undefined.ShowDialog() == DialogResult.Cancel)
                    {
                        return false;
                    }

                    Global.g_DB.ExecuteNonQeury(Global.g_DB.PartInsertQuery(Global.g_JobData.pickData[i], Global.g_JobData.pickData[i].PackType), Define.partDB);
                    // Copies the package fields to every pick entry with the same name. CreateFile
                    // makes names unique, so with its output only entry i matches.
                    for (int j = 0; j < Global.g_JobData.options.PickNo; j++)
                    {
                        if (Global.g_JobData.pickData[j].Name == Global.g_JobData.pickData[i].Name)
                        {
                            Global.g_JobData.pickData[j].PackageName = Global.g_JobData.pickData[i].PackageName;
                            Global.g_JobData.pickData[j].Group = Global.g_JobData.pickData[i].Group;
                            Global.g_JobData.pickData[j].SubGroup = Global.g_JobData.pickData[i].SubGroup;
                            Global.g_JobData.pickData[j].PackType = Global.g_JobData.pickData[i].PackType;
                        }
                    }
                }
                else
                {
                    Global.g_JobData.pickData[i].PackageName = dt.Rows[0]["PkgCode"].ToString();

                    string pkgTable = dt.Rows[0]["PkgType"].ToString();
                    dt.Clear();

                    // The table name from PkgType goes inside brackets with ']' doubled, and the
                    // package code is quoted with SqlText.
                    qry = "SELECT `GROUP`, `SUBGROUP` FROM [" + pkgTable.Replace("]", "]]") + "] WHERE `CODE` = '" + SqlText(Global.g_JobData.pickData[i].PackageName) + "'";
                    Global.g_DB.ExecuteReader(qry, Define.packageDB, ref dt);
                    // No package row found: a default package is saved and fixed default values
                    // are written to this entry.
                    if (dt.Rows.Count == 0)
                    {
                        Global.g_DB.SaveDefaultPackage();
                        Global.g_JobData.pickData[i].PackageName = "NO_PACKAGE";
                        Global.g_JobData.pickData[i].Group = "Chip";
                        Global.g_JobData.pickData[i].SubGroup = "Square Chip Capacitors";
                        Global.g_JobData.pickData[i].PackType = "LEAD";
                    }
                    else
                    {
                        Global.g_JobData.pickData[i].Group = dt.Rows[0]["GROUP"].ToString();
                        Global.g_JobData.pickData[i].SubGroup = dt.Rows[0]["SUBGROUP"].ToString();
                        Global.g_JobData.pickData[i].PackType = Global.g_DB.SelectPackTable(Global.g_JobData.pickData[i].Group, Global.g_JobData.pickData[i].SubGroup);
                    }
                }
                dt.Clear();
            }
            dt.Dispose();
            return true;
        }

        /// <summary>
        /// Reads the six mapping combos and rejects an empty grid or a mapping where every field is
        /// NONE. It then collects the mapped columns in the order package, part, location, X, Y, R,
        /// stopping at the first failed check. The location column must also hold unique values.
        /// Only when all checks pass are the job data rebuilt by CreateFile, matched by DBMatch and
        /// passed to ReadCaldetorJob.DBMatch. A Cancel inside DBMatch returns false after
        /// CreateFile has already replaced the job data.
        /// </summary>
        private bool Save()
        {
            string package = cboPack.Text;
            string part = cboPart.Text;
            string loc = cboLoc.Text;
            string x = cboX.Text;
            string y = cboY.Text;
            string r = cboR.Text;

            ClearArray();

            if (grdExcel.Rows.Count == 0)
            {
                Global.MessageOpen("파일 내용이 없습니다.");
                return false;
            }
            if (package == "NONE" && part == "NONE" && loc == "NONE" && x == "NONE" && y == "NONE" && r == "NONE")
            {
                Global.MessageOpen("선택한 컬럼이 없습니다.");
                return false;
            }

            if (package != "NONE" && !PackagePartLocIDDataCheck(package, "Package", arPack))
                return false;
            if (part != "NONE" && !PackagePartLocIDDataCheck(part, "Part", arPart))
                return false;
            if (loc != "NONE")
            {
                if (!PackagePartLocIDDataCheck(loc, "Location ID", arLoc))
                    return false;
                if (!DupilcateCheck(loc))
                    return false;
            }
            if(x != "NONE" && !LocationDataCheck(x, "X-Position", arX))
            {
                return false;
            }
            if (y != "NONE" && !LocationDataCheck(y, "Y-Position", arY))
            {
                return false;
            }
            if (r != "NONE" && !LocationDataCheck(r, "R-Position", arR))
            {
                return false;
            }
            // Load Data
            CreateFile();
            if (!DBMatch())
                return false;
            ReadCaldetorJob rsj = new ReadCaldetorJob();
            rsj.DBMatch();

            return true;
        }

        /// <summary>
        /// Keeps the loading indicator up while Save runs. On success it sets Define.bSave and
        /// DialogResult OK, which closes the form when it was opened with ShowDialog. On failure
        /// the form stays open so the user can correct the mapping.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Global.g_MainForm.ShowLoading();
            if (Save())
            {
                Define.bSave = true;
                Global.g_MainForm.HideLoading();
                base.DialogResult = DialogResult.OK;
                return;
            }
            Global.g_MainForm.HideLoading();
        }

        /// <summary>
        /// label3 is wired to these same three handlers, so dragging the title text also moves the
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
                // Moves the form by the cursor's offset since the press. For example, a press at
                // (500,300) with the form at (100,100), and the cursor now at (520,290), gives an
                // offset of (20,-10) and a form location of (120,90).
                Point dif = Point.Subtract(Cursor.Position, new Size(dragCursorPoint));
                this.Location = Point.Add(dragFormPoint, new Size(dif));
            }
        }

        private void pnlMove_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
        }

        /// <summary>
        /// btnCancel gets its own hover image, and any other button wired here, which is btnOK,
        /// gets the generic one. btn_MouseLeave restores btnImage for both.
        /// </summary>
        private void btn_MouseHover(object sender, EventArgs e)
        {
            Button tempBtn = (Button)sender;
            if (tempBtn.Name == btnCancel.Name)
                btnCancel.BackgroundImage = NorteVel.Properties.Resources.btnCancelUp;
            else
                tempBtn.BackgroundImage = NorteVel.Properties.Resources.btnUp;
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            Button tempBtn = (Button)sender;
            tempBtn.BackgroundImage = NorteVel.Properties.Resources.btnImage;
        }

        /// <summary>
        /// Escape cancels. Enter runs Save directly; unlike btnOK_Click, this path shows no loading
        /// indicator. The base call runs for every key but Enter.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
            else if (keyData == Keys.Return)
            {
                // On success this sets the same Define.bSave flag and OK result as btnOK_Click.
                if (Save())
                {
                    Define.bSave = true;
                    DialogResult = DialogResult.OK;
                }
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Collects the indexes of rows in which every cell trims to empty, then removes them from
        /// the highest index down so that earlier removals do not shift later ones. For example,
        /// empty rows 2 and 5 are removed as 5 and then 2. allEmpty is reset to true after each
        /// row.
        /// </summary>
        private void DeleteCheckRow()
        {
            bool allEmpty = true;
            ArrayList arDelete = new ArrayList();
            // 모든 컬럼의 값이 공백이면 해당 행을 삭제...
            for (int row = 0; row < grdExcel.Rows.Count; row++)
            {
                for (int col = 0; col < grdExcel.Columns.Count; col++)
                {
                    if (grdExcel.Rows[row].Cells[col].Value.ToString().Trim() != string.Empty)
                        allEmpty = false;
                }
                if (allEmpty)
                    arDelete.Add(row);
                allEmpty = true;
            }

            for (int i = arDelete.Count - 1; i >= 0; i--)
            {
                grdExcel.Rows.RemoveAt(Convert.ToInt32(arDelete[i]));
            }

            arDelete.Clear();
        }

        /// <summary>
        /// Finds colName's grid column and compares every pair of rows by exact, ordinal equality
        /// of the raw cell text. The first repeated value shows a message and returns false. The
        /// number of comparisons grows with the square of the row count.
        /// </summary>
        private bool DupilcateCheck(string colName)
        {
            int temp = 0;
            for (int i = 0; i < grdExcel.Columns.Count; i++)
            {
                if (grdExcel.Columns[i].HeaderText.Equals(colName))
                {
                    temp = i;
                    break;
                }
            }

            string value;

            for (int i = 0; i < grdExcel.Rows.Count; i++)
            {
                value = grdExcel.Rows[i].Cells[temp].Value.ToString();

                for (int j = i + 1; j < grdExcel.Rows.Count; j++)
                {
                    if (grdExcel.Rows[j].Cells[temp].Value.ToString().Equals(value))
                    {
                        Global.MessageOpen("위치 값이 중복됩니다.");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Disposes the designer components only when disposing is true, then always calls the base
        /// Form disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: resources supply positions and text, and all six mapping combos share
        /// cbo_SelectedIndexChanged. The grid disallows the extra new-row line, so Rows.Count
        /// equals the number of data rows that Save and the checks iterate.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExcelImport));
            this.grdExcel = new System.Windows.Forms.DataGridView();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnFile = new System.Windows.Forms.Button();
            this.pnlMove = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cboPack = new System.Windows.Forms.ComboBox();
            this.cboPart = new System.Windows.Forms.ComboBox();
            this.cboLoc = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboR = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboY = new System.Windows.Forms.ComboBox();
            this.cboX = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cboSplite = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.grdExcel)).BeginInit();
            this.pnlMove.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdExcel
            // 
            resources.ApplyResources(this.grdExcel, "grdExcel");
            this.grdExcel.AllowUserToAddRows = false;
            this.grdExcel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdExcel.MultiSelect = false;
            this.grdExcel.Name = "grdExcel";
            this.grdExcel.RowHeadersVisible = false;
            this.grdExcel.RowTemplate.Height = 23;
            // 
            // txtPath
            // 
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.Name = "txtPath";
            // 
            // btnFile
            // 
            resources.ApplyResources(this.btnFile, "btnFile");
            this.btnFile.BackColor = System.Drawing.Color.Maroon;
            this.btnFile.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnFile.ForeColor = System.Drawing.Color.White;
            this.btnFile.Name = "btnFile";
            this.btnFile.UseVisualStyleBackColor = false;
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // pnlMove
            // 
            resources.ApplyResources(this.pnlMove, "pnlMove");
            this.pnlMove.BackColor = System.Drawing.Color.Transparent;
            this.pnlMove.Controls.Add(this.label3);
            this.pnlMove.Name = "pnlMove";
            this.pnlMove.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseDown);
            this.pnlMove.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseMove);
            this.pnlMove.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseUp);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            this.label3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseDown);
            this.label3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseMove);
            this.label3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseUp);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BackgroundImage = global::NorteVel.Properties.Resources.btnImage;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnCancel.MouseHover += new System.EventHandler(this.btn_MouseHover);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.BackgroundImage = global::NorteVel.Properties.Resources.btnImage;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnOK.MouseHover += new System.EventHandler(this.btn_MouseHover);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // cboPack
            // 
            resources.ApplyResources(this.cboPack, "cboPack");
            this.cboPack.FormattingEnabled = true;
            this.cboPack.Name = "cboPack";
            this.cboPack.Tag = "PACK";
            this.cboPack.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
            // 
            // cboPart
            // 
            resources.ApplyResources(this.cboPart, "cboPart");
            this.cboPart.FormattingEnabled = true;
            this.cboPart.Name = "cboPart";
            this.cboPart.Tag = "PART";
            this.cboPart.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
            // 
            // cboLoc
            // 
            resources.ApplyResources(this.cboLoc, "cboLoc");
            this.cboLoc.FormattingEnabled = true;
            this.cboLoc.Name = "cboLoc";
            this.cboLoc.Tag = "LOC";
            this.cboLoc.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // cboR
            // 
            resources.ApplyResources(this.cboR, "cboR");
            this.cboR.FormattingEnabled = true;
            this.cboR.Name = "cboR";
            this.cboR.Tag = "R";
            this.cboR.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            // 
            // cboY
            // 
            resources.ApplyResources(this.cboY, "cboY");
            this.cboY.FormattingEnabled = true;
            this.cboY.Name = "cboY";
            this.cboY.Tag = "Y";
            this.cboY.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
            // 
            // cboX
            // 
            resources.ApplyResources(this.cboX, "cboX");
            this.cboX.FormattingEnabled = true;
            this.cboX.Name = "cboX";
            this.cboX.Tag = "X";
            this.cboX.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Name = "label8";
            // 
            // cboSplite
            // 
            resources.ApplyResources(this.cboSplite, "cboSplite");
            this.cboSplite.FormattingEnabled = true;
            this.cboSplite.Name = "cboSplite";
            this.cboSplite.Tag = "R";
            // 
            // ExcelImport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::NorteVel.Properties.Resources.OpenFile;
            this.Controls.Add(this.cboSplite);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cboR);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cboY);
            this.Controls.Add(this.cboX);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cboLoc);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cboPart);
            this.Controls.Add(this.cboPack);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlMove);
            this.Controls.Add(this.btnFile);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.grdExcel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ExcelImport";
            this.Load += new System.EventHandler(this.ExcelImport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdExcel)).EndInit();
            this.pnlMove.ResumeLayout(false);
            this.pnlMove.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
