/*
 * Loads a job file into the shared Global.g_JobData and then checks each pick entry against the
 * part and package databases. OpenJob reads the file one tokenized line at a time through
 * CJobFile.ReadOneLine. $START and $END marker lines switch which record type the next lines fill,
 * and a running offset indexes the record arrays. DBMatch works on the pick, place and option data
 * that OpenJob filled, since its loop runs over options.PickNo. For each pick it makes sure a part
 * row exists, copies the package and part settings, recounts placements and loads tray geometry.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace NorteVel
{
    /// <summary>
    /// Holds no state of its own; every result is written to Global.g_JobData, to Define flags or
    /// to the database.
    /// </summary>
    public class ReadCaldetorJob
    {
        #region ReadJob
        public ReadCaldetorJob()
        {
        }

        /// <summary>
        /// Returns false when the file is missing or when any data line throws during conversion or
        /// indexing, and true once every line is read. After a false return the global data holds
        /// whatever was stored before the failure.
        /// </summary>
        public bool OpenJob(string fileName)
        {
            // ClearJobData runs before the existence check, so it takes effect even when the file
            // then turns out to be missing.
            ClearJob clear = new ClearJob();
            clear.ClearJobData();

            FileInfo fileinfo = new FileInfo(fileName);
            // A missing file shows a message and returns before any stream is opened.
            if (fileinfo.Exists == false)
            {
                MessageBox.Show("File is not Exists");
                return false;
            }

            // check says whether the current line is data to store, state is the section being
            // read, and arrayOffSet is the next row to fill in that section's array.
            bool check = false;
            int arrayOffSet = 0;
            CaldetorJobIndex state = CaldetorJobIndex.UNKNOWN;

            // The 100-element array is replaced by ReadOneLine's return value, and the loop treats
            // a null return as the end of input.
            string[] slist = new string[100];
            // Reads with Encoding.Default; the reader is closed on the success path and in the
            // catch below.
            FileStream filestream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            StreamReader streamreader = new StreamReader(filestream, System.Text.Encoding.Default);
            slist = CJobFile.ReadOneLine(streamreader);

            try
            {
                while (slist != null)
                {
                    // Only the first token is tested. A marker changes state and clears check, so
                    // the marker line itself is never stored; any other non-blank first token
                    // marks the line as data for the current section.
                    switch (slist[0])
                    {
                        case "$STARTOPTION":
                            state = CaldetorJobIndex.OPTION;
                            check = false;
                            break;
                        // End markers reset arrayOffSet, and start markers do not, so each array
                        // section begins at index 0 only when the previous section was closed. For
                        // example, after three PICK lines and $ENDPICK, the offset goes from 3
                        // back to 0 and PLACE lines fill placeData[0] onward.
                        case "$ENDOPTION":
                            state = CaldetorJobIndex.UNKNOWN;
                            check = false;
                            arrayOffSet = 0;
                            break;

                        case "$STARTPCB":
                            state = CaldetorJobIndex.PCB;
                            check = false;
                            break;
                        case "$ENDPCB":
                            state = CaldetorJobIndex.UNKNOWN;
                            check = false;
                            arrayOffSet = 0;
                            break;

                        case "$STARTARRAY":
                            state = CaldetorJobIndex.ARRAY;
                            check = false;
                            break;
                        case "$ENDARRAY":
                            state = CaldetorJobIndex.UNKNOWN;
                            check = false;
                            arrayOffSet = 0;
                            break;

                        case "$STARTFIDUCIAL":
                            state = CaldetorJobIndex.FIDUCIAL;
                            check = false;
                            break;
                        case "$ENDFIDUCIAL":
                            state = CaldetorJobIndex.UNKNOWN;
                            check = false;
                            arrayOffSet = 0;
                            break;

                        case "$STARTPICK":
                            state = CaldetorJobIndex.PICK;
                            check = false;
                            break;
                        case "$ENDPICK":
                            state = CaldetorJobIndex.UNKNOWN;
                            check = false;
                            arrayOffSet = 0;
                            break;

                        case "$STARTPLACE":
                            state = CaldetorJobIndex.PLACE;
                            check = false;
                            break;

                        case "$ENDPLACE":
                            state = CaldetorJobIndex.UNKNOWN;
                            check = false;
                            arrayOffSet = 0;
                            break;

                        case "$STARTMARK":
                            state = CaldetorJobIndex.MARK;
                            check = false;
                            break;
                        case "$ENDMARK":
                            state = CaldetorJobIndex.UNKNOWN;
                            check = false;
                            arrayOffSet = 0;
                            break;

                        case "$STARTETC":
                            state = CaldetorJobIndex.ETC;
                            check = false;
                            break;
                        case "$ENDETC":
                            state = CaldetorJobIndex.ETC;
                            check = false;
                            arrayOffSet = 0;
                            break;

                        default:
                            // A line read while state is UNKNOWN with a non-blank first token sets
                            // check true, but no case below matches UNKNOWN, so the line is read
                            // and dropped.
                            if (slist[0] == "" || slist[0] == " " || slist[0] == null)// Line 빈칸 skip하기.
                                check = false;
                            else
                                check = true;

                            break;
                    }

                    if (check == true)
                    {
                        switch (state)
                        {
                            // The OPTION section takes five counts per line. A BlockNo of "0" is
                            // stored as 1; for example, "12 0 30 45 2" gives VoidNo 12, BlockNo 1
                            // and PickNo 30. PickNo later bounds the DBMatch loop and PlaceNo
                            // bounds the tray cleanup loop.
                            case CaldetorJobIndex.OPTION:
                                Global.g_JobData.options.VoidNo = Convert.ToInt32(slist[0]);
                                Global.g_JobData.options.BlockNo = (slist[1].Trim() == "0") ? 1 : Convert.ToInt32(slist[1]);
                                Global.g_JobData.options.PickNo = Convert.ToInt32(slist[2]);
                                Global.g_JobData.options.PlaceNo = Convert.ToInt32(slist[3]);
                                Global.g_JobData.options.MarkNo = Convert.ToInt32(slist[4]);
                                break;

                            // The PCB line must carry at least 17 tokens (indices 0 to 16); a
                            // shorter line throws and ends the load with false.
                            case CaldetorJobIndex.PCB:
                                Global.g_JobData.pcbData.Width = Convert.ToSingle(slist[0]);
                                Global.g_JobData.pcbData.Length = Convert.ToSingle(slist[1]);
                                Global.g_JobData.pcbData.Height = Convert.ToSingle(slist[2]);

                                Global.g_JobData.pcbData.Shape = Convert.ToInt32(slist[3]);
                                Global.g_JobData.pcbData.FixMethod = Convert.ToInt32(slist[4]);

                                Global.g_JobData.pcbData.NoBlock = Convert.ToInt32(slist[5]);
                                Global.g_JobData.pcbData.BlkRowNo = Convert.ToInt32(slist[6]);
                                Global.g_JobData.pcbData.BlkColNo = Convert.ToInt32(slist[7]);
                                Global.g_JobData.pcbData.BlkPitch.x = Convert.ToSingle(slist[8]);
                                Global.g_JobData.pcbData.BlkPitch.y = Convert.ToSingle(slist[9]);
                                Global.g_JobData.pcbData.BlkRun = Convert.ToInt32(slist[10]);

                                Global.g_JobData.pcbData.OffsetUse = Convert.ToInt32(slist[11]);
                                Global.g_JobData.pcbData.BadMarkUsage = Convert.ToInt32(slist[12]);
                                Global.g_JobData.pcbData.PickRetry = Convert.ToInt32(slist[13]);
                                Global.g_JobData.pcbData.MaxPartHeight = Convert.ToSingle(slist[14]);

                                Global.g_JobData.pcbData.PCBOrg.x = Convert.ToSingle(slist[15]);
                                Global.g_JobData.pcbData.PCBOrg.y = Convert.ToSingle(slist[16]);
                                break;

                            // Each ARRAY line fills one block entry at arrayOffSet. Nothing checks
                            // the offset against BlkInfo's length, so an extra line throws inside
                            // the try and the load returns false.
                            case CaldetorJobIndex.ARRAY:
                                Global.g_JobData.pcbData.BlkInfo[arrayOffSet].Index = Convert.ToInt32(slist[0]);
                                Global.g_JobData.pcbData.BlkInfo[arrayOffSet].Org.x = Convert.ToSingle(slist[1]);
                                Global.g_JobData.pcbData.BlkInfo[arrayOffSet].Org.y = Convert.ToSingle(slist[2]);
                                Global.g_JobData.pcbData.BlkInfo[arrayOffSet].Org.r = Convert.ToSingle(slist[3]);
                                Global.g_JobData.pcbData.BlkInfo[arrayOffSet].exe = Convert.ToInt32(slist[4]);
                                arrayOffSet++;
                                break;


                            // The first token of a fiducial line is not read. Any fiducial data
                            // line sets Define.bFiducial, even a line that later fails to convert.
                            case CaldetorJobIndex.FIDUCIAL:
                                Global.g_JobData.pcbData.MarkInfo[arrayOffSet].offset.x = Convert.ToSingle(slist[1]);
                                Global.g_JobData.pcbData.MarkInfo[arrayOffSet].offset.y = Convert.ToSingle(slist[2]);
                                Global.g_JobData.pcbData.MarkInfo[arrayOffSet].MarkNo = Convert.ToInt32(slist[3]);
                                Define.bFiducial = true;
                                arrayOffSet++;
                                break;

                            // Underscores in the group, subgroup and pack type become spaces, and
                            // "$@" in names becomes a space, so "SOT$@23" is stored as "SOT 23". A
                            // negative Type is stored as 0, which keeps the Define.FeederType
                            // lookup below from using a negative index.
                            case CaldetorJobIndex.PICK:
                                Global.g_JobData.pickData[arrayOffSet].Index = Convert.ToInt32(slist[0]);
                                Global.g_JobData.pickData[arrayOffSet].Group = slist[1].Replace("_", " ");
                                Global.g_JobData.pickData[arrayOffSet].SubGroup = slist[2].Replace("_", " ");
                                Global.g_JobData.pickData[arrayOffSet].PackType = slist[3].Replace("_", " ");
                                Global.g_JobData.pickData[arrayOffSet].Name = slist[4].Replace("$@", " ");
                                Global.g_JobData.pickData[arrayOffSet].PackageName = slist[5].Replace("$@", " ");
                                Global.g_JobData.pickData[arrayOffSet].FeederNo = Convert.ToInt32(slist[6]);
                                Global.g_JobData.pickData[arrayOffSet].NextFeed = Convert.ToInt32(slist[7]);
                                Global.g_JobData.pickData[arrayOffSet].Use = Convert.ToInt32(slist[8]);
                                Global.g_JobData.pickData[arrayOffSet].Type = Convert.ToInt32(slist[9]) < 0 ? 0 : Convert.ToInt32(slist[9]);
                                Global.g_JobData.pickData[arrayOffSet].Pos.x = Convert.ToSingle(slist[10]);
                                Global.g_JobData.pickData[arrayOffSet].Pos.y = Convert.ToSingle(slist[11]);
                                Global.g_JobData.pickData[arrayOffSet].Pos.r = Convert.ToSingle(slist[12]);
                                Global.g_JobData.pickData[arrayOffSet].Pos.z = Convert.ToSingle(slist[13]);
                                // The pick height is forced to match the reference point mode.
                                // With g_IsReferencePoint set, z 20 becomes 0; without it, z 10
                                // becomes 25. A z of exactly 15 is kept in both modes.
                                // Define.bSave records that the data now differs from the file.
                                if (Global.g_JobData.pickData[arrayOffSet].Pos.z > 15 && Global.g_IsReferencePoint)
                                {
                                    Global.g_JobData.pickData[arrayOffSet].Pos.z = 0;
                                    Define.bSave = true;
                                }
                                else if (Global.g_JobData.pickData[arrayOffSet].Pos.z < 15 && !Global.g_IsReferencePoint)
                                {
                                    Global.g_JobData.pickData[arrayOffSet].Pos.z = 25;
                                    Define.bSave = true;
                                }
                                Global.g_JobData.pickData[arrayOffSet].ReelType = Convert.ToInt32(slist[14]);
                                // FeederType is looked up by Type, so a Type at or past the
                                // array's length throws and the load returns false.
                                Global.g_JobData.pickData[arrayOffSet].FeederType = Define.FeederType[Global.g_JobData.pickData[arrayOffSet].Type];

                                // Types 9, 10 and 11 are tray feeders. Only these read a sixteenth
                                // token as the tray name, so other pick lines need only 15 tokens.
                                if (Global.g_JobData.pickData[arrayOffSet].Type == 9 || Global.g_JobData.pickData[arrayOffSet].Type == 10 || Global.g_JobData.pickData[arrayOffSet].Type == 11)
                                {
                                    Global.g_JobData.pickData[arrayOffSet].TrayUse = true;
                                    Global.g_JobData.pickData[arrayOffSet].TrayName = slist[15].Replace("$@", " ");
                                }
                                else
                                {
                                    Global.g_JobData.pickData[arrayOffSet].TrayUse = false;
                                    Global.g_JobData.pickData[arrayOffSet].TrayName = string.Empty;
                                }

                                arrayOffSet++;
                                break;

                            // PLACE lines need 17 tokens. "$@" becomes a space in LocID and Name,
                            // and Name is later matched against pick names to count placements.
                            case CaldetorJobIndex.PLACE:
                                Global.g_JobData.placeData[arrayOffSet].Index = Convert.ToInt32(slist[0]);
                                Global.g_JobData.placeData[arrayOffSet].Step = Convert.ToInt32(slist[1]);
                                Global.g_JobData.placeData[arrayOffSet].LocID = slist[2].Replace("$@", " ");
                                Global.g_JobData.placeData[arrayOffSet].Pos.Org.x = Convert.ToSingle(slist[3]);
                                Global.g_JobData.placeData[arrayOffSet].Pos.Org.y = Convert.ToSingle(slist[4]);
                                Global.g_JobData.placeData[arrayOffSet].Pos.Org.r = Convert.ToSingle(slist[5]);
                                Global.g_JobData.placeData[arrayOffSet].Pos.exe = Convert.ToInt32(slist[6]);
                                Global.g_JobData.placeData[arrayOffSet].FeedIndex = Convert.ToInt32(slist[7]);

                                Global.g_JobData.placeData[arrayOffSet].Block = Convert.ToInt32(slist[8]);
                                Global.g_JobData.placeData[arrayOffSet].Head = Convert.ToInt32(slist[9]);
                                Global.g_JobData.placeData[arrayOffSet].NozzleNo = Convert.ToInt32(slist[10]);
                                Global.g_JobData.placeData[arrayOffSet].NozzleType = Convert.ToInt32(slist[11]);
                                Global.g_JobData.placeData[arrayOffSet].PickOrder = Convert.ToInt32(slist[12]);
                                Global.g_JobData.placeData[arrayOffSet].PlaceOrder = Convert.ToInt32(slist[13]);
                                Global.g_JobData.placeData[arrayOffSet].CamNo = Convert.ToInt32(slist[14]);
                                Global.g_JobData.placeData[arrayOffSet].ChkPos = Convert.ToInt32(slist[15]);
                                Global.g_JobData.placeData[arrayOffSet].Name = (slist[16].Equals(null)) ? "" : slist[16].Replace("$@", " ");
                                arrayOffSet++;
                                break;

                            // MARK lines need 23 tokens. State is kept as the raw token and not
                            // converted.
                            case CaldetorJobIndex.MARK:
                                Global.g_JobData.markData[arrayOffSet].MarkNo = Convert.ToInt32(slist[0]);
                                Global.g_JobData.markData[arrayOffSet].Type = Convert.ToInt32(slist[1]);
                                Global.g_JobData.markData[arrayOffSet].Name = slist[2].Replace("$@", " ");
                                Global.g_JobData.markData[arrayOffSet].Color = Convert.ToInt32(slist[3]);
                                Global.g_JobData.markData[arrayOffSet].Win.x1 = Convert.ToInt32(slist[4]);
                                Global.g_JobData.markData[arrayOffSet].Win.y1 = Convert.ToInt32(slist[5]);
                                Global.g_JobData.markData[arrayOffSet].Win.x2 = Convert.ToInt32(slist[6]);
                                Global.g_JobData.markData[arrayOffSet].Win.y2 = Convert.ToInt32(slist[7]);
                                Global.g_JobData.markData[arrayOffSet].Threshold = Convert.ToInt32(slist[8]);
                                Global.g_JobData.markData[arrayOffSet].ThresMethod = Convert.ToInt32(slist[9]);
                                Global.g_JobData.markData[arrayOffSet].Tolerance = Convert.ToInt32(slist[10]);
                                Global.g_JobData.markData[arrayOffSet].InspectMethod = Convert.ToInt32(slist[11]);
                                Global.g_JobData.markData[arrayOffSet].LEDLevel = Convert.ToInt32(slist[12]);
                                Global.g_JobData.markData[arrayOffSet].Area = Convert.ToInt32(slist[13]);
                                Global.g_JobData.markData[arrayOffSet].D1 = Convert.ToSingle(slist[14]);
                                Global.g_JobData.markData[arrayOffSet].D2 = Convert.ToSingle(slist[15]);
                                Global.g_JobData.markData[arrayOffSet].W1 = Convert.ToSingle(slist[16]);
                                Global.g_JobData.markData[arrayOffSet].W2 = Convert.ToSingle(slist[17]);
                                Global.g_JobData.markData[arrayOffSet].A1 = Convert.ToSingle(slist[18]);
                                Global.g_JobData.markData[arrayOffSet].A2 = Convert.ToSingle(slist[19]);
                                Global.g_JobData.markData[arrayOffSet].LEDLevelA = Convert.ToInt32(slist[20]);
                                Global.g_JobData.markData[arrayOffSet].LEDLevelB = Convert.ToInt32(slist[21]);
                                Global.g_JobData.markData[arrayOffSet].State = slist[22];
                                arrayOffSet++;
                                break;

                            // The ETC section stores only an integer angle from the first token of
                            // each data line.
                            case CaldetorJobIndex.ETC:
                                Global.g_JobData.pcbData.angle = Convert.ToInt32(slist[0]);
                                break;
                        }
                    }
                    // The next line is read at the end of every pass, so marker lines, blank lines
                    // and data lines all advance the same way.
                    slist = CJobFile.ReadOneLine(streamreader);
                }
            }
            catch (System.Exception e)
            {
                // The message names the section that was active when the failure happened, for
                // example "PICK : JobFile Parsing Error(...)".
                streamreader.Close();
                streamreader.Dispose();

                MessageBox.Show(state.ToString() + " : JobFile Parsing Error(" + e.Message + ")");

                return false;
            }
            streamreader.Close();
            streamreader.Dispose();

            return true;
        }
        #endregion


        #region DBMatch

        /// <summary>
        /// Matching runs over pickData entries 0 to PickNo-1, so it depends on OpenJob having
        /// already filled the options and pick data.
        /// </summary>
        public void DBMatch()
        {
            ReadPickDB();
        }

        /// <summary>
        /// Each pick falls into one of three cases, depending on which of the Part and Pack tables
        /// returned rows. With a package but no part, a part row is inserted. With neither, the
        /// user dialog runs and a part row is inserted. With a part but no package, the dialog runs
        /// and the part row is updated. ReadDBData then reads row 0 of both tables with no guard,
        /// so a lookup that still returns no rows throws out of this method.
        /// </summary>
        private void ReadPickDB()
        {
            int Temp;
            DataSet tempDs;

            for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
            {
                PickData pick = Global.g_JobData.pickData[i];
                // The lookup is keyed by part name, package name and pack type, and its result is
                // read through the tables named "Part" and "Pack".
                tempDs = Global.g_DB.SelectPickData(pick.Name, pick.PackageName, pick.PackType);

                if (tempDs.Tables["Part"].Rows.Count == 0 && tempDs.Tables["Pack"].Rows.Count != 0)
                {
                    #region 부품 등록
                    // The tables are cleared and the lookup repeated after the insert, so
                    // ReadDBData sees rows that reflect the database after the write.
                    Global.g_DB.ExecuteNonQeury(Global.g_DB.PartInsertQuery(pick, pick.PackType), Define.partDB);

                    tempDs.Tables.Clear();
                    tempDs = Global.g_DB.SelectPickData(pick.Name, pick.PackageName, pick.PackType);
                    #endregion
                }
                else if (tempDs.Tables["Part"].Rows.Count == 0 && tempDs.Tables["Pack"].Rows.Count == 0)
                {
                    #region 패키지 & 부품 등록
                    //Undefined Package Info Notice
                    string pkgError = pick.PackageName;
                    // The part and package names are captured before the dialog. Matching below
                    // uses the names as loaded from the file, while the values copied come from
                    // pick as it stands after the dialog.
                    string partError = pick.Name;
                    // The loading display is hidden before the modal dialog is shown.
                    Global.g_MainForm.HideLoading();
                    UndefinedData UD = new UndefinedData(pick, 2);
                    UD.ShowDialog();

                    Global.g_DB.ExecuteNonQeury(Global.g_DB.PartInsertQuery(pick, pick.PackType), Define.partDB);

                    //Recognition part name less recognized part naming.
                    for (Temp = 0; Temp < Global.g_JobData.options.PickNo; Temp++)
                    {
                        // Every pick that shares the original part name or the original package
                        // name gets pick's package name, group, subgroup and pack type. For
                        // example, if picks 2 and 7 both used package "X", both take the same
                        // corrected values.
                        if (Global.g_JobData.pickData[Temp].Name == partError)
                        {
                            Global.g_JobData.pickData[Temp].PackageName = pick.PackageName;
                            Global.g_JobData.pickData[Temp].Group = pick.Group;
                            Global.g_JobData.pickData[Temp].SubGroup = pick.SubGroup;
                            Global.g_JobData.pickData[Temp].PackType = pick.PackType;
                        }
                        if (Global.g_JobData.pickData[Temp].PackageName == pkgError)
                        {
                            Global.g_JobData.pickData[Temp].PackageName = pick.PackageName;
                            Global.g_JobData.pickData[Temp].Group = pick.Group;
                            Global.g_JobData.pickData[Temp].SubGroup = pick.SubGroup;
                            Global.g_JobData.pickData[Temp].PackType = pick.PackType;
                        }
                    }
                    tempDs.Tables.Clear();
                    tempDs = Global.g_DB.SelectPickData(pick.Name, pick.PackageName, pick.PackType);
                    #endregion
                }
                else if (tempDs.Tables["Part"].Rows.Count != 0 && tempDs.Tables["Pack"].Rows.Count == 0)
                {
                    //Undefined Package Info Notice
                    string pkgError = pick.PackageName;
                    string partError = pick.Name;

                    UndefinedData UD = new UndefinedData(pick, 2);
                    Global.g_MainForm.HideLoading();
                    UD.ShowDialog();

                    // This case updates the part row rather than inserting one, because the Part
                    // lookup already found a row.
                    Global.g_DB.ExecuteNonQeury(Global.g_DB.PartUpdateQuery(pick, pick.PackType), Define.partDB);

                    //Recognition part name less recognized part naming.
                    for (Temp = 0; Temp < Global.g_JobData.options.PickNo; Temp++)
                    {
                        if (Global.g_JobData.pickData[Temp].Name == partError)
                        {
                            Global.g_JobData.pickData[Temp].PackageName = pick.PackageName;
                            Global.g_JobData.pickData[Temp].Group = pick.Group;
                            Global.g_JobData.pickData[Temp].SubGroup = pick.SubGroup;
                            Global.g_JobData.pickData[Temp].PackType = pick.PackType;
                        }
                        if (Global.g_JobData.pickData[Temp].PackageName == pkgError)
                        {
                            Global.g_JobData.pickData[Temp].PackageName = pick.PackageName;
                            Global.g_JobData.pickData[Temp].Group = pick.Group;
                            Global.g_JobData.pickData[Temp].SubGroup = pick.SubGroup;
                            Global.g_JobData.pickData[Temp].PackType = pick.PackType;
                        }
                    }
                    tempDs.Tables.Clear();
                    tempDs = Global.g_DB.SelectPickData(pick.Name, pick.PackageName, pick.PackType);
                }
                // CountProductQty recounts every pick on each pass of this loop, not just the
                // current one.
                ReadDBData(pick, tempDs);
                CountProductQty();

                // Tray geometry is loaded only when the tray name is neither empty nor the literal
                // "(null)".
                if (pick.TrayName != string.Empty && pick.TrayName != "(null)")
                {
                    ReadTrayData(pick);
                }
            }

        }

        /// <summary>
        /// For each pick, counts the placements whose Name equals the pick's Name, scanning the
        /// full array lengths rather than PickNo or PlaceNo. productQty is written on each match,
        /// so it ends at the match count; for example, three placements named "R1" give 3. A pick
        /// with no matching placement keeps its earlier productQty.
        /// </summary>
        public void CountProductQty()
        {
            int productCNT = 0;
            {
                string temp;

                for (int i = 0; i < Global.g_JobData.pickData.Length; i++)
                {
                    productCNT = 0;
                    temp = Global.g_JobData.pickData[i].Name;

                    for (int j = 0; j < Global.g_JobData.placeData.Length; j++)
                    {
                        if (Global.g_JobData.placeData[j].Name.Equals(temp))
                        {
                            productCNT++;
                            Global.g_JobData.pickData[i].productQty = productCNT;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the tray by ID in the package database. When a row is found it fills FTray from
        /// the row; when none is found it turns the pick back into an 8mm non-tray feeder and
        /// unlinks the placements that pointed at its feeder.
        /// </summary>
        private void ReadTrayData(PickData pick)
        {
            DataTable tempDt = new DataTable();

            // Single quotes in the tray name are doubled, so a name like O'Ring stays one string
            // literal in the query.
            string query = "SELECT * FROM [TRAY] WHERE ID = '" + (pick.TrayName ?? "").Replace("'", "''") + "'";

            Global.g_DB.ExecuteReader(query, Define.packageDB, ref tempDt);

            if (tempDt.Rows.Count > 0)
            {
                pick.FTray.Total.x = Convert.ToInt32(tempDt.Rows[0]["ColNo"]);
                pick.FTray.Total.y = Convert.ToInt32(tempDt.Rows[0]["RowNo"]);
                pick.FTray.Pitch.x = Convert.ToSingle(tempDt.Rows[0]["ColPitch"]);
                pick.FTray.Pitch.y = Convert.ToSingle(tempDt.Rows[0]["RowPitch"]);
                pick.FTray.TrayTickness = Convert.ToSingle(tempDt.Rows[0]["Thickness"]);

                pick.FTray.XYOffset.x = Convert.ToSingle(tempDt.Rows[0]["RefOffsetX"]);
                pick.FTray.XYOffset.y = Convert.ToSingle(tempDt.Rows[0]["RefOffsetY"]);

                pick.FTray.MntXYNo.x = Convert.ToInt32(tempDt.Rows[0]["MTXNo"]);
                pick.FTray.MntXYNo.y = Convert.ToInt32(tempDt.Rows[0]["MTYNo"]);
                pick.FTray.MntXYOffset.x = Convert.ToSingle(tempDt.Rows[0]["MTXOffset"]);
                pick.FTray.MntXYOffset.y = Convert.ToSingle(tempDt.Rows[0]["MTYOffset"]);

                pick.FTray.Y_Speed = Convert.ToInt32(tempDt.Rows[0]["YSpeed"]);
                pick.FTray.S_Speed = Convert.ToInt32(tempDt.Rows[0]["SSpeed"]);

                // The station is compared without regard to case. An empty value, which a DBNull
                // also becomes through ToString, gives Shuttle 99. A non-empty value matching no
                // case leaves Shuttle as it was.
                string temp = tempDt.Rows[0]["Station"].ToString();

                if (temp == "")
                {
                    pick.FTray.Shuttle = 99;
                }
                else if (temp.ToUpper() == "SUCTION")
                {
                    pick.FTray.Shuttle = (int)TSHUTTLE.SUCTION;
                }
                else if (temp.ToUpper() == "CLAMP")
                {
                    pick.FTray.Shuttle = (int)TSHUTTLE.CLAMP;
                }
                else if (temp.ToUpper() == "SUCTION SMALL")
                {
                    pick.FTray.Shuttle = (int)TSHUTTLE.SUCTION_SMALL;
                }
                else if (temp.ToUpper() == "SUCTION LARGE")
                {
                    pick.FTray.Shuttle = (int)TSHUTTLE.SUCTION_LARGE;
                }

                pick.FTray.Current.x = Convert.ToInt32(tempDt.Rows[0]["CurXNo"]);
                pick.FTray.Current.y = Convert.ToInt32(tempDt.Rows[0]["CurYNo"]);
            }
            else
            {
                // Each placement whose FeedIndex equals the pick's feeder number is set to 0. This
                // must happen before FeederNo is cleared, because the comparison needs the old
                // feeder number.
                Define.bSave = true;

                for (int j = 0; j < Global.g_JobData.options.PlaceNo; j++)
                {
                    if (pick.FeederNo == Global.g_JobData.placeData[j].FeedIndex)
                    {
                        Global.g_JobData.placeData[j].FeedIndex = 0;
                    }
                }

                pick.FeederNo = 0;
                pick.TrayName = "";
                pick.TrayUse = false;
                pick.FeederType = "8mm";
                // Type is recomputed from the "8mm" entry, and Array.IndexOf gives -1 if that
                // string is absent from Define.FeederType; the same holds for the "4mm" pitch.
                pick.Type = Array.IndexOf(Define.FeederType, pick.FeederType);
                pick.FNormal.Pitch = Array.IndexOf(Define.FDPitch, "4mm");
            }

            // The table is cleared and disposed on both branches once its values are copied.
            tempDt.Clear();
            tempDt.Dispose();
        }

        /// <summary>
        /// Copies speeds, timings, sizes and feeder settings from row 0 of Pack and Part, putting
        /// defaults in place of DBNull; for example, a null XYSpeed gives 50. SizeX, SizeY and
        /// SizeZ have no default, so a DBNull there makes Convert.ToSingle throw
        /// InvalidCastException.
        /// </summary>
        private void ReadDBData(PickData pick, DataSet ds)
        {
            pick.XYSpeed = Convert.ToInt32(DataSetCast(ds.Tables["Pack"].Rows[0]["XYSpeed"], 50));
            pick.ZSpeed = Convert.ToInt32(DataSetCast(ds.Tables["Pack"].Rows[0]["ZSpeed"], 50));
            pick.RSpeed = Convert.ToInt32(DataSetCast(ds.Tables["Pack"].Rows[0]["RSpeed"], 50));
            pick.PickTime = Convert.ToInt32(DataSetCast(ds.Tables["Pack"].Rows[0]["PickTime"], 20));
            pick.BlowTime = Convert.ToInt32(DataSetCast(ds.Tables["Pack"].Rows[0]["BlowTime"], 20));
            pick.PlaceTime = Convert.ToInt32(DataSetCast(ds.Tables["Pack"].Rows[0]["PlaceTime"], 20));

            // SizeX becomes the component length and SizeY its width, and both are copied again to
            // PartX and PartY below.
            pick.CompLength = Convert.ToSingle(ds.Tables["Pack"].Rows[0]["SizeX"]);
            pick.CompWidth = Convert.ToSingle(ds.Tables["Pack"].Rows[0]["SizeY"]);
            pick.CompHeight = Convert.ToSingle(ds.Tables["Pack"].Rows[0]["SizeZ"]);
            pick.AutoTeach = Convert.ToBoolean(DataSetCast(ds.Tables["Pack"].Rows[0]["AutoTeach"], false));
            pick.AutoTeachOffsetX = Convert.ToSingle(DataSetCast(ds.Tables["Pack"].Rows[0]["AutoTeachOffsetX"], 0f));
            pick.AutoTeachOffsetY = Convert.ToSingle(DataSetCast(ds.Tables["Pack"].Rows[0]["AutoTeachOffsetY"], 0f));
            pick.HoleSize = Convert.ToSingle(DataSetCast(ds.Tables["Pack"].Rows[0]["HoleSize"], 1.65));

            pick.FeederType = DataSetCast(ds.Tables["Part"].Rows[0]["Feeder"], "8mm").ToString();
            // Each Array.IndexOf lookup here and below gives -1 when the stored string is not in
            // the matching Define array, and that -1 is what gets stored.
            pick.Type = Array.IndexOf(Define.FeederType, pick.FeederType);
            pick.ReelType = Array.IndexOf(Define.ReelType, DataSetCast(ds.Tables["Part"].Rows[0]["Reel"], "Paper").ToString());
            pick.Pick_Delay = Convert.ToInt32(DataSetCast(ds.Tables["Part"].Rows[0]["Pick_Delay"], 1));
            pick.FNormal.Pitch = Array.IndexOf(Define.FDPitch, DataSetCast(ds.Tables["Part"].Rows[0]["FeederIndexPitch"], "4mm"));
            pick.PickRetry = Convert.ToInt32(DataSetCast(ds.Tables["Part"].Rows[0]["PickRetry"], 3));

            pick.NozzleID = Array.IndexOf(Define.NozzleType, ds.Tables["Pack"].Rows[0]["Nozzle"].ToString());
            pick.MachineSide = "L";
            pick.Group = ds.Tables["Pack"].Rows[0]["GROUP"].ToString();
            pick.SubGroup = ds.Tables["Pack"].Rows[0]["SUBGROUP"].ToString();

            // The data set is cleared and disposed here, so the caller must not use it after this
            // call.
            ds.Tables.Clear();
            ds.Dispose();

            DataTable dt = new DataTable();

            // CompDBNo joins the first ID row for the group and subgroup with "003"; ID 205 gives
            // "205003", which is stored as 205003. A DBNull ID gives 101003. An empty result makes
            // Rows[0] throw.
            Global.g_DB.GetCompNo(ref dt, pick.Group, pick.SubGroup);
            string ls1 = DataSetCast(dt.Rows[0]["ID"], "101").ToString();
            string ls2 = "003";
            string load = ls1 + ls2;
            pick.CompDBNo = Convert.ToInt32(load);

            pick.PartX = pick.CompLength;
            pick.PartY = pick.CompWidth;
            pick.PartT = pick.CompHeight;

            // These flags mark the pick's values as taken from the database, with sizes that the
            // user did not set.
            pick.IsValueFromDB = true;
            pick.IsNeedFeeding = true;
            pick.IsUserDefinedSize = false;

            // Writes the pick back to the part database so that the stored record carries the
            // values just derived.
            Global.g_DB.ExecuteNonQeury(Global.g_DB.PartUpdateQuery(pick, pick.PackType), Define.partDB);

        }

        /// <summary>
        /// Returns def when value is DBNull and value unchanged otherwise; for example, a DBNull
        /// HoleSize with default 1.65 returns a boxed 1.65 that Convert.ToSingle then converts. Any
        /// exception during the check also returns def.
        /// </summary>
        object DataSetCast(object value, object def)
        {
            try
            {
                if (value == DBNull.Value)
                {
                    return def;
                }
                else
                {
                    return value;
                }
            }
            catch
            {
                return def;
            }
        }
        #endregion
    }
}
