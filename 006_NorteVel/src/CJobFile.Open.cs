/*
 * Parses a sectioned text job file into the shared Global.g_JobData in a single forward pass.
 * OpenFile resets the job, then reads one tokenized line at a time. Tag lines such as
 * @STARTPICKDATA only set FilterIndex, and each data line goes to the handler for the open
 * section, which may read many more lines itself. Earlier sections feed later ones: USEDOPTION
 * gives the record counts and format version, and DBINFO gives the package counts. PICKDATA and
 * PARTDATA set the pick names, package names and tray names that the package, stick, tray and size
 * sections match when they update pick records. An exception inside the read loop closes the file,
 * names the section and returns false.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using System.Collections;
using System.Text;

namespace NorteVel
{
    internal partial class CJobFile
    {
        /// <summary>
        /// Loads a job file into Global.g_JobData and returns true only when every section parsed
        /// and the version check passed. Data loaded before a failure stays in the globals.
        /// </summary>
        public bool OpenFile(String Name)
        {
            // The previous job is cleared first, so fields this file does not set keep cleared
            // values rather than values from the last job.
            ClearJob cc = new ClearJob();
            cc.ClearJobData();

            // These three locals live for the whole load and are passed by ref to
            // Global.g_DB.GetDBType in the PICKDATA handler. For each pick whose component number
            // is below 600000 they receive, in this order, the text copied to that pick's Group,
            // SubGroup and PackType.
            string SqlcmdSelect = string.Empty;
            string SqldataAdapter = string.Empty;
            string Sqldt = string.Empty;

            // IsValid is the only flag that turns a completed read into a false result, and only
            // the version check in the USEDOPTION handler clears it. Parse errors take a different
            // path: they return false directly from the catch block without consulting this flag.
            bool IsValid = true;
            // The PARTDATA handler counts up from zero. TrayStuff is set only when a used tray
            // feeder is found, so both must be reset for every load.
            Define.PartDataCount = 0;
            Define.TrayStuff = false;

            // FileInfo is used only to check whether the path exists. The file itself is opened
            // afterwards with a new FileStream on the same path, and the FileInfo object plays no
            // further part.
            FileInfo JobFile = new FileInfo(Name);
            string[] sLine = new string[5000];

            if (!JobFile.Exists)
            {
                // The message box is modal, so the caller waits until it is closed. No reader has
                // been created yet, so returning false here leaves nothing open and
                // Global.g_JobData holds only the values ClearJob set.
                System.Windows.Forms.MessageBox.Show("File is not Exists");
                return false;
            }

            // FilterIndex holds the section currently open. It starts at UNKNOWN, so data lines
            // before the first start tag are read and dropped. Its name is also what the catch
            // block shows, which tells which section was being parsed when an exception was
            // thrown.
            FilterIndex FilterIndex = FilterIndex.UNKNOWN;
            // IsValidLine is recomputed for every line by the tag switch below. Tag lines and
            // blank lines set it false, so only data lines reach the section handlers in the
            // second switch.
            bool IsValidLine = false;

            // Encoding.Default is the system ANSI code page, so non-ASCII names in the file are
            // read with the machine's locale.
            System.IO.StreamReader FileStream = new System.IO.StreamReader(new System.IO.FileStream(Name, System.IO.FileMode.Open, System.IO.FileAccess.Read), System.Text.Encoding.Default);
            // The first line is read before the loop. Every handler leaves sLine on a line it has
            // already read, and the outer read at the bottom of the loop moves past that line.
            sLine = ReadOneLine(FileStream);

            // The try covers the whole read loop. Inside it, Convert.ToInt32 and Convert.ToSingle
            // turn a null field into 0, while text that is not a number throws FormatException. A
            // null line returned in the middle of a section throws when it is indexed. Every such
            // exception ends in the catch, which closes the file and returns false.
            try
            {
                // The loop ends when ReadOneLine returns null, which the code treats as the end of
                // the file, or earlier through the break after a failed version check.
                while (sLine != null)
                {
                    // Field 0 of each line is either a section start or end tag, or the first
                    // value of a data line. A tag only changes the current section; it never
                    // carries data.
                    switch (sLine[0])
                    {
                        // Start tags are compared exactly and case-sensitively. A tag with
                        // different case or extra characters falls to the default case and is
                        // treated as a data line of whatever section is open at that point.
                        case "@STARTUSEDOPTION":
                            FilterIndex = FilterIndex.USEDOPTION;
                            IsValidLine = false;
                            break;

                        // An end tag returns FilterIndex to UNKNOWN only when the outer read
                        // reaches it, as it does after single-line sections such as USEDOPTION.
                        // Handlers that loop over a record count usually read their end tag
                        // themselves as the line after their last record. The outer read then
                        // steps over that tag, and FilterIndex stays set until the next start tag.
                        case "@ENDUSEDOPTION":
                            FilterIndex = FilterIndex.UNKNOWN;
                            IsValidLine = false;
                            break;

                        case "@STARTJOBNOTE":
                            FilterIndex = FilterIndex.JOBNOTE;
                            IsValidLine = false;
                            break;

                        case "@ENDJOBNOTE":
                            FilterIndex = FilterIndex.UNKNOWN;
                            IsValidLine = false;
                            break;

                        // The file tag says PWBINFO, but the section value is PCBINFO. Searching
                        // for one name will not find the handler for the other.
                        case "@STARTPWBINFO":
                            FilterIndex = FilterIndex.PCBINFO;
                            IsValidLine = false;
                            break;

                        case "@ENDPWBINFO":
                            FilterIndex = FilterIndex.UNKNOWN;
                            IsValidLine = false;
                            break;

                        // The first pick record is the line after this tag. The outer read brings
                        // it in, and the PICKDATA handler then reads the rest of the section
                        // itself in one call.
                        case "@STARTPICKDATA":
                            FilterIndex = FilterIndex.PICKDATA;
                            IsValidLine = false;
                            break;

                        case "@ENDPICKDATA":
                            FilterIndex = FilterIndex.UNKNOWN;
                            IsValidLine = false;
                            break;

                        // PLACEDATA reads exactly PlaceNo lines and does not match placements to
                        // picks. FeedIndex, Head, NozzleNo and the other references are stored
                        // only as numbers.
                        case "@STARTPLACEDATA":
                            FilterIndex = FilterIndex.PLACEDATA;
                            IsValidLine = false;
                            break;

                        case "@ENDPLACEDATA":
                            FilterIndex = FilterIndex.UNKNOWN;
                            IsValidLine = false;
                            break;

                        // MARKDATA must come before MARKEXTEN, which adds LED levels to the same
                        // markData entries by position.
                        case "@STARTMARKDATA":
                            FilterIndex = FilterIndex.MARKDATA;
                            IsValidLine = false;
                            break;

                        case "@ENDMARKDATA":
                            FilterIndex = FilterIndex.UNKNOWN;
                            IsValidLine = false;
                            break;

                        // The PARAMETER section is a single data line. Its first two fields are
                        // kept as text, and the rest must be integers.
                        case "@STARTPARAMETER":
                            FilterIndex = FilterIndex.PARAMETER;
                            IsValidLine = false;
                            break;

                        case "@ENDPARAMETER":
                            FilterIndex = FilterIndex.UNKNOWN;
                            IsValidLine = false;
                            break;

                        // PARTDATA must appear after PICKDATA, because its handler writes onto
                        // pick records found by name. It must also come before the package, STICK
                        // and TRAY sections, which match on the PackageName and TrayName it sets
                        // on each pick.
                        case "@STARTPARTDATA":
                            FilterIndex = FilterIndex.PARTDATA;
                            IsValidLine = false;
                            break;

                        case "@ENDPARTDATA":
                            FilterIndex = FilterIndex.UNKNOWN;
                            IsValidLine = false;
                            break;

                        // DBINFO must precede CCS, SCS, BGA, CNN, ODD, STICK, TRAY and PATTERN,
                        // because their loops take their record counts from the values it reads.
                        case "@STARTDBINFO":
                            FilterIndex = FilterIndex.DBINFO;
                            IsValidLine = false;
                            break;

                        case "@ENDDBINFO":
                            FilterIndex = FilterIndex.UNKNOWN;
                            IsValidLine = false;
                            break;

                        // The CCS, SCS, CNN, BGA, ODD and PATTERN tags each open a package table.
                        // Each handler applies a package to every pick record with the same
                        // package name as soon as that package has been read.
                        case "@STARTCCS":
                            FilterIndex = FilterIndex.CCS;
                            IsValidLine = false;
                            break;

                        case "@ENDCCS":
                            FilterIndex = FilterIndex.UNKNOWN;
                            IsValidLine = false;
                            break;

                        case "@STARTSCS":
                            FilterIndex = FilterIndex.SCS;
                            IsValidLine = false;
                            break;

                        case "@ENDSCS":
                            FilterIndex = FilterIndex.UNKNOWN;
                            IsValidLine = false;
                            break;

                        // BGA records vary in length with their ball map. A BallNoY that does not
                        // match the number of map lines shifts every later line of the section.
                        case "@STARTBGA":
                            FilterIndex = FilterIndex.BGA;
                            IsValidLine = false;
                            break;

                        case "@ENDBGA":
                            FilterIndex = FilterIndex.UNKNOWN;
                            IsValidLine = false;
                            break;

                        case "@STARTCNN":
                            FilterIndex = FilterIndex.CNN;
                            IsValidLine = false;
                            break;

                        case "@ENDCNN":
                            FilterIndex = FilterIndex.UNKNOWN;
                            IsValidLine = false;
                            break;

                        case "@STARTODD":
                            FilterIndex = FilterIndex.ODD;
                            IsValidLine = false;
                            break;

                        case "@ENDODD":
                            FilterIndex = FilterIndex.UNKNOWN;
                            IsValidLine = false;
                            break;

                        // Stick and tray rows are matched to picks by TrayName, which PARTDATA
                        // derives from each part's FeederNo text. Picks that no part matched keep
                        // the TrayName left by ClearJob.
                        case "@STARTSTICK":
                            FilterIndex = FilterIndex.STICK;
                            IsValidLine = false;
                            break;

                        case "@ENDSTICK":
                            FilterIndex = FilterIndex.UNKNOWN;
                            IsValidLine = false;
                            break;

                        // TRAY rows can replace the tray size and shuttle that PICKDATA read for a
                        // pick. Only picks whose TrayName equals a tray ID, ignoring case, are
                        // changed.
                        case "@STARTTRAY":
                            FilterIndex = FilterIndex.TRAY;
                            IsValidLine = false;
                            break;

                        case "@ENDTRAY":
                            FilterIndex = FilterIndex.UNKNOWN;
                            IsValidLine = false;
                            break;

                        // MARKEXTEN reuses MarkNo from USEDOPTION as its row count and writes only
                        // the two extra LED levels onto existing markData entries.
                        case "@STARTMARKEXTEN":
                            FilterIndex = FilterIndex.MARKEXTEN;
                            IsValidLine = false;
                            break;

                        case "@ENDMARKEXTEN":
                            FilterIndex = FilterIndex.UNKNOWN;
                            IsValidLine = false;
                            break;

                        // PATTERN records end with a variable number of value lines set by their
                        // Psize field, so Psize decides where the next record begins.
                        case "@STARTPATTERN":
                            FilterIndex = FilterIndex.PATTERN;
                            IsValidLine = false;
                            break;

                        case "@ENDPATTERN":
                            FilterIndex = FilterIndex.UNKNOWN;
                            IsValidLine = false;
                            break;

                        // FOXOPTION fills the _M2 and related pcbData fields from six fixed lines,
                        // all read by its handler in a single call.
                        case "@STARTFOXOPTION":
                            FilterIndex = FilterIndex.FOXOPTION;
                            IsValidLine = false;
                            break;

                        case "@ENDFOXOPTION":
                            FilterIndex = FilterIndex.UNKNOWN;
                            IsValidLine = false;
                            break;

                        // PACKAGESIZE rows stop either after PickNo rows or at a row whose feeder
                        // number is 0, whichever comes first.
                        case "@STARTPACKAGESIZE":
                            FilterIndex = FilterIndex.PACKAGESIZE;
                            IsValidLine = false;
                            break;

                        // For PACKAGESIZE this end tag is normally reached by the outer read. The
                        // handler stops on the row with feeder number 0 without reading further,
                        // so the next outer read lands here.
                        case "@ENDPACKAGESIZE":
                            FilterIndex = FilterIndex.UNKNOWN;
                            IsValidLine = false;
                            break;
                            
                        // Every tag has already been tested above, so the default case sees all
                        // other lines: data rows, blank lines, and any tag-like text that does not
                        // match exactly.
                        default:
                            // Blank or single-space lines are skipped so that spacing between
                            // sections does not reach a handler as a data row.
                            if (sLine[0] == "" || sLine[0] == " " || sLine[0] == null)
                            {
                                IsValidLine = false;
                            }
                            else
                            {
                                IsValidLine = true;
                            }

                            break;
                    }

                    // Data lines are handled according to the section last opened. A line outside
                    // any section leaves FilterIndex at UNKNOWN and matches no case.
                    if (IsValidLine)
                    {
                        // Each case below starts with sLine holding the first data line of its
                        // section. Cases that loop over a record count read every following line
                        // themselves, so for those sections this switch runs once and consumes the
                        // whole section.
                        switch (FilterIndex)
                        {
                            case FilterIndex.USEDOPTION:
                                // USEDOPTION must come before every section that uses its values.
                                // BlockNo, PickNo, PlaceNo and MarkNo size the loops of PWBINFO,
                                // PICKDATA, PLACEDATA, PARTDATA, MARKDATA, MARKEXTEN and
                                // PACKAGESIZE, and VoidNo gates version-dependent columns
                                // throughout. Sections read before it see the values ClearJob
                                // left.
                                Global.g_JobData.options.NoteItem = Convert.ToInt32(sLine[0]);
                                Global.g_JobData.options.BlockNo = Convert.ToInt32(sLine[1]);
                                // PickNo bounds every loop over pickData in this method, including
                                // the name and package matches inside later sections, so it must
                                // not exceed the length of the pickData array.
                                Global.g_JobData.options.PickNo = Convert.ToInt32(sLine[2]);
                                Global.g_JobData.options.VoidNo = Convert.ToInt32(sLine[3]);
                                // PlaceNo is the exact number of placement lines the PLACEDATA
                                // handler reads.
                                Global.g_JobData.options.PlaceNo = Convert.ToInt32(sLine[4]);
                                // MarkNo is the line count for both MARKDATA and MARKEXTEN, so the
                                // two sections must hold the same number of rows.
                                Global.g_JobData.options.MarkNo = Convert.ToInt32(sLine[5]);
                                Global.g_JobData.options.VANo = Convert.ToInt32(sLine[6]);
                                Global.g_JobData.options.DiffPWB = Convert.ToInt32(sLine[7]);
                                
                                // VoidNo holds the file format version. Files below 37 are
                                // refused: IsValid stops the loop after this line and OpenFile
                                // returns false.
                                if(Global.g_JobData.options.VoidNo<37)
                                {
                                    // MessageOpen is called with MESSAGE_YESNO, and its return
                                    // value is not examined here, so the load is refused whatever
                                    // the user chooses.
                                    Global.MessageOpen("버젼 정보가 일치하지 않습니다.", (int)MessageKind.MESSAGE_YESNO);
                                    // Clearing IsValid does not stop this case. The check after
                                    // the switch then breaks out of the read loop before another
                                    // line is read.
                                    IsValid = false;
                                }
                                break;

                            case FilterIndex.JOBNOTE:
                                // JOBNOTE holds one line of thirteen integers. Every data line
                                // seen while this section is open is parsed into the same jobNote
                                // fields, so a later line would overwrite an earlier one.
                                Global.g_JobData.jobNote.Year = Convert.ToInt32(sLine[0]);
                                Global.g_JobData.jobNote.Month = Convert.ToInt32(sLine[1]);
                                Global.g_JobData.jobNote.Day = Convert.ToInt32(sLine[2]);
                                Global.g_JobData.jobNote.Date = Convert.ToInt32(sLine[3]);
                                Global.g_JobData.jobNote.Hour = Convert.ToInt32(sLine[4]);
                                Global.g_JobData.jobNote.Min = Convert.ToInt32(sLine[5]);
                                Global.g_JobData.jobNote.Sec = Convert.ToInt32(sLine[6]);
                                Global.g_JobData.jobNote.Type = Convert.ToInt32(sLine[7]);
                                Global.g_JobData.jobNote.Arg1 = Convert.ToInt32(sLine[8]);
                                Global.g_JobData.jobNote.Arg2 = Convert.ToInt32(sLine[9]);
                                Global.g_JobData.jobNote.Arg3 = Convert.ToInt32(sLine[10]);
                                Global.g_JobData.jobNote.Arg4 = Convert.ToInt32(sLine[11]);
                                Global.g_JobData.jobNote.Arg5 = Convert.ToInt32(sLine[12]);
                                break;

                            // The rest of the first line after the name is the description. "$@"
                            // in the file stands for a line break.
                            case FilterIndex.PCBINFO:
                                // subname collects every token after the name, each followed by
                                // one space, until the first null entry. If there is no null, the
                                // array length is the limit.
                                String subname = String.Empty;
                                Global.g_JobData.pcbData.Name = sLine[0];
                                for (int i = 1; i < sLine.Length; i++)
                                {
                                    if (sLine[i] == null)
                                    { break; }

                                    // Tokens "Board", "Top" and "side$@rev" give the Desc "Top
                                    // side\r\nrev" after the trim and replace below. Whatever
                                    // separators the line used become single spaces.
                                    subname = subname + sLine[i] + " ";
                                }
                                // Trim removes the single trailing space the loop adds after the
                                // last token, and any leading or trailing spaces that came with
                                // the tokens.
                                subname = subname.Trim();
                                subname = subname.Replace("$@", "\r\n");
                                Global.g_JobData.pcbData.Desc = subname;
                                // The header has a fixed number of lines, and each one is read
                                // here in order. Reordering these reads shifts every later field.
                                sLine = ReadOneLine(FileStream);
                                
                                // Dimensions and positions use Convert.ToSingle with the current
                                // culture. On a machine whose locale uses a comma as the decimal
                                // separator, text such as "1.5" is read differently.
                                Global.g_JobData.pcbData.Width = Convert.ToSingle(sLine[0]);
                                Global.g_JobData.pcbData.Length = Convert.ToSingle(sLine[1]);
                                Global.g_JobData.pcbData.Height = Convert.ToSingle(sLine[2]);
                                Global.g_JobData.pcbData.Shape = Convert.ToInt32(sLine[3]);
                                Global.g_JobData.pcbData.FixMethod = Convert.ToInt32(sLine[4]);
                                // NoBlock, BlkRowNo and BlkColNo are stored, but none of them
                                // sizes a loop in this method. The block rows below are counted by
                                // BlockNo from USEDOPTION.
                                Global.g_JobData.pcbData.NoBlock = Convert.ToInt32(sLine[5]);
                                Global.g_JobData.pcbData.BlkRowNo = Convert.ToInt32(sLine[6]);
                                Global.g_JobData.pcbData.BlkColNo = Convert.ToInt32(sLine[7]);
                                Global.g_JobData.pcbData.BlkPitch.x = Convert.ToSingle(sLine[8]);
                                Global.g_JobData.pcbData.BlkPitch.y = Convert.ToSingle(sLine[9]);
                                Global.g_JobData.pcbData.BlkRun = Convert.ToInt32(sLine[10]);
                                // OffsetUse selects the extra fiducial layout further down. 3 adds
                                // two rows per section from version 20. 4 adds a group number to
                                // every block row and two rows per fiducial group from version 28.
                                Global.g_JobData.pcbData.OffsetUse = Convert.ToInt32(sLine[11]);
                                // BadMarkUsage decides which bad-mark rows follow. 3 or 4 gives
                                // one row per block. 5 or 6, from version 18, gives a block header
                                // plus one row per section. Other values add no rows.
                                Global.g_JobData.pcbData.BadMarkUsage = Convert.ToInt32(sLine[12]);
                                Global.g_JobData.pcbData.PickRetry = Convert.ToInt32(sLine[13]);
                                Global.g_JobData.pcbData.MaxPartHeight = Convert.ToSingle(sLine[14]);
                                Global.g_JobData.pcbData.PCBOrg.x = Convert.ToSingle(sLine[15]);
                                Global.g_JobData.pcbData.PCBOrg.y = Convert.ToSingle(sLine[16]);
                                Global.g_JobData.pcbData.TwinJobMode = Convert.ToInt32(sLine[17]);
                                Global.g_JobData.pcbData.WorkPos = Convert.ToSingle(sLine[18]);
                                Global.g_JobData.pcbData.NoSectionPerBlock = Convert.ToInt32(sLine[19]);
                                Global.g_JobData.pcbData.UseBarcode = Convert.ToInt32(sLine[20]);
                                Global.g_JobData.pcbData.BcdOrg.offset.x = Convert.ToSingle(sLine[21]);
                                Global.g_JobData.pcbData.BcdOrg.offset.y = Convert.ToSingle(sLine[22]);
                                Global.g_JobData.pcbData.BcdOrg.MarkNo = Convert.ToInt32(sLine[23]);
                                Global.g_JobData.pcbData.UseZHMD = Convert.ToInt32(sLine[24]);
                                // ZHMDPosNo is the number of ZHMD rows read near the end of this
                                // section, but only when UseZHMD is exactly 1.
                                Global.g_JobData.pcbData.ZHMDPosNo = Convert.ToInt32(sLine[25]);
                                Global.g_JobData.pcbData.P_QRate = Convert.ToInt32(sLine[26]);
                                Global.g_JobData.pcbData.GroupFiducialNo = Convert.ToInt32(sLine[27]);
                                Global.g_JobData.pcbData.UseOCR = Convert.ToInt32(sLine[28]);
                                Global.g_JobData.pcbData.OCRNo = Convert.ToInt32(sLine[29]);

                                // A stored TwinJobMode of 0 is loaded as 2.
                                if (Global.g_JobData.pcbData.TwinJobMode == 0)
                                {
                                    Global.g_JobData.pcbData.TwinJobMode = 2;
                                }
                                
                                // From version 28, with OffsetUse 4, each block row carries a
                                // sixth column, the group number. Otherwise a block row has five
                                // columns.
                                if (Global.g_JobData.options.VoidNo >= 28 && Global.g_JobData.pcbData.OffsetUse == 4)
                                {
                                    // One row is read per block. BlockNo comes from the USEDOPTION
                                    // section, so that section must come before PWBINFO in the
                                    // file.
                                    for (int i = 0; i < Global.g_JobData.options.BlockNo; i++)
                                    {
                                        // Each block row is its own line, read before it is
                                        // parsed. Field 0 is stored as the block Index exactly as
                                        // written and is not checked against the loop position.
                                        sLine = ReadOneLine(FileStream);
                                        // BlkInfo is indexed directly by the loop counter. A
                                        // BlockNo larger than the array throws
                                        // IndexOutOfRangeException, and the load ends in the
                                        // catch.
                                        Global.g_JobData.pcbData.BlkInfo[i].Index = Convert.ToInt32(sLine[0]);
                                        Global.g_JobData.pcbData.BlkInfo[i].Org.x = Convert.ToSingle(sLine[1]);
                                        Global.g_JobData.pcbData.BlkInfo[i].Org.y = Convert.ToSingle(sLine[2]);
                                        Global.g_JobData.pcbData.BlkInfo[i].Org.r = Convert.ToSingle(sLine[3]);
                                        Global.g_JobData.pcbData.BlkInfo[i].exe = Convert.ToInt32(sLine[4]);
                                        Global.g_JobData.pcbData.BlkInfo[i].groupNo = Convert.ToInt32(sLine[5]);
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i < Global.g_JobData.options.BlockNo; i++)
                                    {
                                        // This layout has the same first five columns as the group
                                        // layout above. With BlockNo 0, no block rows are read at
                                        // all, and the fiducial rows start on the next line.
                                        sLine = ReadOneLine(FileStream);
                                        Global.g_JobData.pcbData.BlkInfo[i].Index = Convert.ToInt32(sLine[0]);
                                        Global.g_JobData.pcbData.BlkInfo[i].Org.x = Convert.ToSingle(sLine[1]);
                                        Global.g_JobData.pcbData.BlkInfo[i].Org.y = Convert.ToSingle(sLine[2]);
                                        Global.g_JobData.pcbData.BlkInfo[i].Org.r = Convert.ToSingle(sLine[3]);
                                        Global.g_JobData.pcbData.BlkInfo[i].exe = Convert.ToInt32(sLine[4]);
                                    }
                                }

                                // With a version of 0 or less, the file is treated as having a
                                // single block at the origin that is set to run.
                                if (Global.g_JobData.options.VoidNo <= 0)
                                {
                                    Global.g_JobData.options.BlockNo = 1;

                                    Global.g_JobData.pcbData.BlkInfo[0].Index = 0;
                                    Global.g_JobData.pcbData.BlkInfo[0].Org.x = 0;
                                    Global.g_JobData.pcbData.BlkInfo[0].Org.y = 0;
                                    Global.g_JobData.pcbData.BlkInfo[0].Org.r = 0;
                                    Global.g_JobData.pcbData.BlkInfo[0].exe = 1;
                                }

                                // Six fiducial rows are always present, whatever the settings.
                                for (int i = 0; i < 6; i++)
                                {
                                    // All six rows are read in every case, so the next optional
                                    // block always starts right after the sixth line. Each row
                                    // holds X offset, Y offset and mark number.
                                    sLine = ReadOneLine(FileStream);
                                    Global.g_JobData.pcbData.MarkInfo[i].offset.x = Convert.ToSingle(sLine[0]);
                                    Global.g_JobData.pcbData.MarkInfo[i].offset.y = Convert.ToSingle(sLine[1]);
                                    Global.g_JobData.pcbData.MarkInfo[i].MarkNo = Convert.ToInt32(sLine[2]);
                                }

                                // Bad-mark modes 3 and 4 store one mark row per block.
                                if (Global.g_JobData.pcbData.BadMarkUsage == 3 || Global.g_JobData.pcbData.BadMarkUsage == 4)
                                {
                                    // MultiBadMark gets one row per block, so a BlockNo of 3 reads
                                    // 3 lines into entries 0 to 2.
                                    for (int i = 0; i < Global.g_JobData.options.BlockNo; i++)
                                    {
                                        sLine = ReadOneLine(FileStream);
                                        Global.g_JobData.pcbData.MultiBadMark[i].offset.x = Convert.ToSingle(sLine[0]);
                                        Global.g_JobData.pcbData.MultiBadMark[i].offset.y = Convert.ToSingle(sLine[1]);
                                        Global.g_JobData.pcbData.MultiBadMark[i].MarkNo = Convert.ToInt32(sLine[2]);
                                    }
                                }

                                // From version 18, bad-mark modes 5 and 6 store each block as a
                                // header line, which is read and discarded, followed by one row
                                // per section. Rows fill a flat array: 2 blocks with 3 sections
                                // each read 8 lines and fill entries 0 to 5.
                                if (Global.g_JobData.options.VoidNo >= 18 && (Global.g_JobData.pcbData.BadMarkUsage == 5 || Global.g_JobData.pcbData.BadMarkUsage == 6))
                                {
                                    int NoBlock = Global.g_JobData.options.BlockNo;
                                    int NoP_B = Global.g_JobData.pcbData.NoSectionPerBlock;
                                    int iCount = 0;

                                    // These loops count from 1 so their bounds read as counts.
                                    // iCount, not the loop variables, is what indexes the array.
                                    for (int i = 1; i <= NoBlock; i++)
                                    {
                                        // This read only steps over the block header line.
                                        sLine = ReadOneLine(FileStream);
                                        for (int j = 1; j <= NoP_B; j++)
                                        {
                                            sLine = ReadOneLine(FileStream);
                                            Global.g_JobData.pcbData.MultiSectionBadMark[iCount].offset.x = Convert.ToSingle(sLine[0]);
                                            Global.g_JobData.pcbData.MultiSectionBadMark[iCount].offset.y = Convert.ToSingle(sLine[1]);
                                            Global.g_JobData.pcbData.MultiSectionBadMark[iCount].MarkNo = Convert.ToInt32(sLine[2]);
                                            iCount++;
                                        }
                                    }
                                }

                                // From version 20, OffsetUse 3 stores two fiducial rows per
                                // section. For example, 4 sections give 8 rows.
                                if (Global.g_JobData.options.VoidNo >= 20 && Global.g_JobData.pcbData.OffsetUse == 3)
                                {
                                    int NoP_B = Global.g_JobData.pcbData.NoSectionPerBlock;
                                    int iCount = 0;

                                    for (int i = 1; i <= NoP_B * 2; i++)
                                    {
                                        sLine = ReadOneLine(FileStream);
                                        Global.g_JobData.pcbData.MultiSectionFidutial[iCount].InsMethod = Convert.ToInt32(sLine[0]);
                                        Global.g_JobData.pcbData.MultiSectionFidutial[iCount].MarkNo = Convert.ToInt32(sLine[1]);
                                        Global.g_JobData.pcbData.MultiSectionFidutial[iCount].offset.x = Convert.ToSingle(sLine[2]);
                                        Global.g_JobData.pcbData.MultiSectionFidutial[iCount].offset.y = Convert.ToSingle(sLine[3]);
                                        iCount++;
                                    }
                                }

                                // From version 28, OffsetUse 4 stores two fiducial rows per
                                // fiducial group.
                                if (Global.g_JobData.options.VoidNo >= 28 && Global.g_JobData.pcbData.OffsetUse == 4)
                                {
                                    // GroupFiducialNo 3 reads 6 rows into GroupFidutialMark
                                    // entries 0 to 5, using the same method, mark, X, Y field
                                    // order as the section fiducials.
                                    int NoP_B = Global.g_JobData.pcbData.GroupFiducialNo;
                                    int iCount = 0;

                                    for (int i = 1; i <= NoP_B * 2; i++)
                                    {
                                        sLine = ReadOneLine(FileStream);
                                        Global.g_JobData.pcbData.GroupFidutialMark[iCount].InsMethod = Convert.ToInt32(sLine[0]);
                                        Global.g_JobData.pcbData.GroupFidutialMark[iCount].MarkNo = Convert.ToInt32(sLine[1]);
                                        Global.g_JobData.pcbData.GroupFidutialMark[iCount].offset.x = Convert.ToSingle(sLine[2]);
                                        Global.g_JobData.pcbData.GroupFidutialMark[iCount].offset.y = Convert.ToSingle(sLine[3]);
                                        iCount++;
                                    }
                                }

                                // From version 25, when ZHMD is used, one row is read per ZHMD
                                // position. Its first column is read but not stored.
                                if (Global.g_JobData.options.VoidNo >= 25 && Global.g_JobData.pcbData.UseZHMD == 1)
                                {
                                    // The ZHMD rows are read only when UseZHMD is exactly 1. Any
                                    // other value skips them, and the version line check follows
                                    // at once.
                                    int iZHMDPos = Global.g_JobData.pcbData.ZHMDPosNo;
                                    int iCount = 0;

                                    for (int i = 1; i <= iZHMDPos; i++)
                                    {
                                        // ZHMDOrg rows carry X, Y, R and Z offsets and an execute
                                        // flag in fields 1 to 5. Field 0 is not kept, but it must
                                        // still parse as an integer or the load fails.
                                        sLine = ReadOneLine(FileStream);
                                        int iTmp = Convert.ToInt32(sLine[0]);
                                        Global.g_JobData.pcbData.ZHMDOrg[iCount].offset.x = Convert.ToSingle(sLine[1]);
                                        Global.g_JobData.pcbData.ZHMDOrg[iCount].offset.y = Convert.ToSingle(sLine[2]);
                                        Global.g_JobData.pcbData.ZHMDOrg[iCount].offset.r = Convert.ToSingle(sLine[3]);
                                        Global.g_JobData.pcbData.ZHMDOrg[iCount].offset.z = Convert.ToSingle(sLine[4]);
                                        Global.g_JobData.pcbData.ZHMDOrg[iCount].EXE = Convert.ToInt32(sLine[5]);
                                        iCount++;
                                    }
                                }

                                // Version 38 and later add one more header line, which is read and
                                // discarded.
                                if (Global.g_JobData.options.VoidNo >= 38)
                                {
                                    // sLine now holds this extra line, and the outer loop's read
                                    // steps past it to the line after.
                                    sLine = ReadOneLine(FileStream);
                                }
                                
                                // The order of the optional blocks inside PWBINFO is fixed by the
                                // code: block rows, six fiducials, bad marks, section bad marks,
                                // section fiducials, group fiducials, ZHMD rows, then the version
                                // 38 line. A file that writes them in another order misreads every
                                // later field.
                                break;

                            case FilterIndex.PICKDATA:
                                // Each pick record takes two lines. The second line is read at the
                                // middle of the loop and the next record's first line is read at
                                // the end of the loop.
                                for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
                                {
                                    // pickData is filled in file order by the loop position i. The
                                    // Index field is stored as written and is not used to place
                                    // the record.
                                    Global.g_JobData.pickData[i].Index = Convert.ToInt32(sLine[0]);
                                    // FeederNo is what PACKAGESIZE later compares its first field
                                    // against when it chooses which pick receives a package size.
                                    Global.g_JobData.pickData[i].FeederNo = Convert.ToInt32(sLine[1]);
                                    // Field 2 is the pick name. PARTDATA later compares it with
                                    // part names after trimming and upper-casing both.
                                    Global.g_JobData.pickData[i].Name = sLine[2].ToString();
                                    Global.g_JobData.pickData[i].AssingFeedNo = Convert.ToInt32(sLine[3]);
                                    Global.g_JobData.pickData[i].NextFeed = Convert.ToInt32(sLine[4]);
                                    // Use is compared below with Convert.ToInt32(true), which is
                                    // 1, so only a stored 1 counts as in use for TrayStuff.
                                    Global.g_JobData.pickData[i].Use = Convert.ToInt32(sLine[5]);
                                    Global.g_JobData.pickData[i].Type = Convert.ToInt32(sLine[6]);
                                    Global.g_JobData.pickData[i].Pos.x = Convert.ToSingle(sLine[7]);
                                    Global.g_JobData.pickData[i].Pos.y = Convert.ToSingle(sLine[8]);
                                    Global.g_JobData.pickData[i].Pos.r = Convert.ToSingle(sLine[9]);
                                    // Pos.z is stored as read, and the shift test below then works
                                    // on this raw value.
                                    Global.g_JobData.pickData[i].Pos.z = Convert.ToSingle(sLine[10]);
                                    
                                    // Stored Z heights are shifted by 25 to match whether the
                                    // machine uses a reference point. For example, 30 becomes 5
                                    // when it does, and 10 becomes 35 when it does not. bSave
                                    // marks the job as changed so the adjusted heights can be
                                    // written back.
                                    if (Global.g_JobData.pickData[i].Pos.z > 15 && Global.g_IsReferencePoint)
                                    {
                                        // With the reference point set, only heights above 15 are
                                        // lowered. A stored 15 is left as it is in both modes,
                                        // because neither test includes 15.
                                        Global.g_JobData.pickData[i].Pos.z = Global.g_JobData.pickData[i].Pos.z - 25;
                                        Define.bSave = true;
                                    }
                                    else if (Global.g_JobData.pickData[i].Pos.z < 15 && !Global.g_IsReferencePoint)
                                    {
                                        Global.g_JobData.pickData[i].Pos.z = Global.g_JobData.pickData[i].Pos.z + 25;
                                        Define.bSave = true;
                                    }
                                    
                                    Global.g_JobData.pickData[i].SimulPick = Convert.ToInt32(sLine[11]);
                                    Global.g_JobData.pickData[i].ReelType = Convert.ToInt32(sLine[12]);
                                    // ZSpeed from the pick line is replaced by the part's Z_Speed
                                    // percentage for any pick that a PARTDATA row matches by name
                                    // in a version 21 or later file.
                                    Global.g_JobData.pickData[i].ZSpeed = Convert.ToInt32(sLine[13]);

                                    // These two-step motion values are replaced by PARTDATA's
                                    // values for matching picks when the file version is 32 or
                                    // more.
                                    Global.g_JobData.pickData[i].Pick2StepMotion = Convert.ToInt32(sLine[14]);
                                    Global.g_JobData.pickData[i].Place2StepMotion = Convert.ToInt32(sLine[15]);
                                    Global.g_JobData.pickData[i].PickDownMotionHeight = Convert.ToSingle(sLine[16]);
                                    Global.g_JobData.pickData[i].PickUpMotionHeight = Convert.ToSingle(sLine[17]);
                                    Global.g_JobData.pickData[i].PlaceDownMotionHeight = Convert.ToSingle(sLine[18]);
                                    Global.g_JobData.pickData[i].PlaceUpMotionHeight = Convert.ToSingle(sLine[19]);
                                    Global.g_JobData.pickData[i].PickDownMotionRatio = Convert.ToInt32(sLine[20]);
                                    Global.g_JobData.pickData[i].PickUpMotionRatio = Convert.ToInt32(sLine[21]);
                                    Global.g_JobData.pickData[i].PlaceDownMotionRatio = Convert.ToInt32(sLine[22]);
                                    Global.g_JobData.pickData[i].PlaceUpMotionRatio = Convert.ToInt32(sLine[23]);

                                    // TrayStuff is raised only for a tray feeder that is in use.
                                    // TrayUse below covers all three tray kinds whether used or
                                    // not.
                                    if (Global.g_JobData.pickData[i].Type == Convert.ToInt32(FeederType.TRAY) && Global.g_JobData.pickData[i].Use == Convert.ToInt32(true))
                                    {
                                        Define.TrayStuff = true;
                                    }

                                    if (Global.g_JobData.pickData[i].Type == Convert.ToInt32(FeederType.TRAY) ||
                                        Global.g_JobData.pickData[i].Type == Convert.ToInt32(FeederType.TOP_TRAY) ||
                                        Global.g_JobData.pickData[i].Type == Convert.ToInt32(FeederType.BOTTOM_TRAY))
                                    {
                                        // TrayUse is only ever set true here. A pick of any other
                                        // type keeps the value ClearJob left.
                                        Global.g_JobData.pickData[i].TrayUse = true;
                                    }
                                    
                                    // The second line of the pick record begins here, and its
                                    // fields are numbered from 0 again.
                                    sLine = ReadOneLine(FileStream);

                                    String TmpText;

                                    // FNormal.Pitch from this line is replaced by the
                                    // Define.FDPitch lookup in PARTDATA for any pick whose name
                                    // matches a part in a version 21 or later file.
                                    Global.g_JobData.pickData[i].FNormal.Pitch = Convert.ToInt32(sLine[0]);
                                    Global.g_JobData.pickData[i].FNormal.PickContDly = Convert.ToInt32(sLine[1]);
                                    // The file stores XY speed in tens, so 8 becomes 80.
                                    Global.g_JobData.pickData[i].XYSpeed = Convert.ToInt32(sLine[2]) * 10;
                                    Global.g_JobData.pickData[i].FTray.WastePos = Convert.ToInt32(sLine[3]);
                                    // Tray pitch, tray size, current position and shuttle come
                                    // from this line. A matching TRAY row later replaces Total and
                                    // Shuttle for picks whose TrayName equals its ID.
                                    Global.g_JobData.pickData[i].FTray.Pitch.x = Convert.ToSingle(sLine[4]);
                                    Global.g_JobData.pickData[i].FTray.Pitch.y = Convert.ToSingle(sLine[5]);
                                    Global.g_JobData.pickData[i].FTray.Total.x = Convert.ToInt32(sLine[6]);
                                    Global.g_JobData.pickData[i].FTray.Total.y = Convert.ToInt32(sLine[7]);
                                    Global.g_JobData.pickData[i].FTray.Current.x = Convert.ToInt32(sLine[8]);
                                    Global.g_JobData.pickData[i].FTray.Current.y = Convert.ToInt32(sLine[9]);
                                    // Shuttle stays at this value unless a TRAY row matches the
                                    // pick. It is then set to a Define.Shuttle index, or to 99 for
                                    // a tray with no station.
                                    Global.g_JobData.pickData[i].FTray.Shuttle = Convert.ToInt32(sLine[10]);
                                    // Field 11 is the component number as text. The prefix is
                                    // adjusted before conversion, so the swap works on the
                                    // characters as written.
                                    String CompName = sLine[11];

                                    // Component numbers starting with 105 and 106 swap prefixes on
                                    // load, so "105123" becomes "106123". Only the first six
                                    // characters are kept, and the field must have at least six
                                    // characters or Substring throws.
                                    if (CompName.Substring(0, 3) == "105")
                                    {
                                        CompName = "106" + sLine[11].Substring(3, 3);
                                    }
                                    else if (CompName.Substring(0, 3) == "106")
                                    {
                                        CompName = "105" + sLine[11].Substring(3, 3);
                                    }

                                    // After the prefix swap, CompDBNo must parse as an integer. A
                                    // field such as "105ABC" becomes "106ABC" and throws
                                    // FormatException, which ends the load.
                                    Global.g_JobData.pickData[i].CompDBNo = Convert.ToInt32(CompName);
                                    // The barcode from the pick line is replaced by the part's
                                    // Barcode text for picks matched in PARTDATA, even when that
                                    // text is empty.
                                    Global.g_JobData.pickData[i].BarCodeStr = sLine[12].ToString();
                                    Global.g_JobData.pickData[i].VANO = Convert.ToInt32(sLine[13]);
                                    Global.g_JobData.pickData[i].CameraType = Convert.ToInt32(sLine[14]);
                                    Global.g_JobData.pickData[i].Devide = Convert.ToInt32(sLine[15]);
                                    // Component width, length and height from this line can be
                                    // replaced by PACKAGESIZE for the first pick with a matching
                                    // feeder number.
                                    Global.g_JobData.pickData[i].CompWidth = Convert.ToSingle(sLine[16]);
                                    Global.g_JobData.pickData[i].CompLength = Convert.ToSingle(sLine[17]);
                                    Global.g_JobData.pickData[i].CompHeight = Convert.ToSingle(sLine[18]);
                                    // Field 19 is the machine side letter, checked against L and R
                                    // below.
                                    TmpText = sLine[19].ToString();
                                    String subCompName = String.Empty;
                                    String MminMax = String.Empty;

                                    MminMax = sLine[20].ToString();//not use
                                    // Field 21 is read as the auto-teach text, and its value is
                                    // tested below unless the tape rule applies.
                                    subCompName = sLine[21].ToString();
                                    Global.g_JobData.pickData[i].AutoTeachOffsetX = Convert.ToSingle(sLine[22]);
                                    Global.g_JobData.pickData[i].AutoTeachOffsetY = Convert.ToSingle(sLine[23]);
                                    Global.g_JobData.pickData[i].HoleSize = Convert.ToSingle(sLine[24]);
                                    // Field 25 is the intelligent feeder type. Together with
                                    // ReelType, it decides whether the field 21 flag is used at
                                    // all.
                                    Global.g_JobData.pickData[i].iInteelliFeederType = Convert.ToInt32(sLine[25]);

                                    // An ordinary feeder on tape never auto-teaches. Otherwise the
                                    // flag comes from the text "True" in field 21, compared
                                    // without regard to case.
                                    if (Global.g_JobData.pickData[i].iInteelliFeederType == 0 && Global.g_JobData.pickData[i].ReelType == Convert.ToInt32(ReelType.TAPE))// 0 : normal, 1 : intellifeeder
                                    {  
                                        // Setting false here overrides any "True" in field 21 for
                                        // an ordinary taped feeder.
                                        Global.g_JobData.pickData[i].AutoTeach = false; 
                                    }
                                    else
                                    {
                                        // Any text other than "true" in any case, after trimming,
                                        // gives false, and that includes "(null)".
                                        Global.g_JobData.pickData[i].AutoTeach = subCompName.Trim().ToUpper().Equals(Boolean.TrueString.ToUpper()) ? true : false;
                                    }
                                    
                                    // Any machine side other than L or R is loaded as L.
                                    if (TmpText == "L" || TmpText == "R")
                                    {
                                        // MachineSide keeps the exact letter. Lower-case "l" or
                                        // "r" is not accepted and is stored as "L".
                                        Global.g_JobData.pickData[i].MachineSide = TmpText;
                                    }
                                    else
                                    {
                                        Global.g_JobData.pickData[i].MachineSide = "L";
                                    }

                                    // CompType starts as the full component number. The package
                                    // sections later replace it for picks whose package name they
                                    // match.
                                    Global.g_JobData.pickData[i].CompType = Global.g_JobData.pickData[i].CompDBNo;

                                    // Only component numbers below 600000 are looked up in the
                                    // database for group, subgroup and package type. Others keep
                                    // the values left by ClearJob.
                                    if (Global.g_JobData.pickData[i].CompDBNo < 600000)
                                    {
                                        // GetDBType receives the component number as text and
                                        // fills the three ref strings, which are copied straight
                                        // onto the pick.
                                        Global.g_DB.GetDBType((Global.g_JobData.pickData[i].CompDBNo).ToString(), ref SqlcmdSelect, ref SqldataAdapter, ref Sqldt);
                                        Global.g_JobData.pickData[i].Group = SqlcmdSelect;
                                        Global.g_JobData.pickData[i].SubGroup = SqldataAdapter;
                                        Global.g_JobData.pickData[i].PackType = Sqldt;
                                    }
                                    
                                    // On the last pass this reads the line after the final record,
                                    // normally the end tag. The outer loop's read then steps over
                                    // it, so FilterIndex stays PICKDATA until the next start tag.
                                    sLine = ReadOneLine(FileStream);
                                }
                                // PickNo must equal the number of pick records. With fewer
                                // records, the loop parses the end tag and following lines as pick
                                // fields, a non-numeric field throws, and the load returns false.
                                break;

                            case FilterIndex.PLACEDATA:
                                // Each placement is one line, and PlaceNo lines are read in order
                                // into placeData entries 0 to PlaceNo - 1.
                                for (int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
                                {
                                    // 65535 marks "no section". The default here and the later
                                    // check treat it as section 0.
                                    int Int32Section = 65535;
                                    String machSide = string.Empty;
                                    
                                    if (sLine[0] == null || sLine[0] == " ")
                                    {
                                        // This test only shows a message box, and parsing goes on.
                                        // Convert.ToInt32 on the next line then turns a null field
                                        // into 0 but throws on a single space.
                                        System.Windows.Forms.MessageBox.Show("");
                                    }

                                    // As in the pick data, the entry position is the loop counter,
                                    // and Index is stored as read.
                                    Global.g_JobData.placeData[i].Index = Convert.ToInt32(sLine[0]);
                                    Global.g_JobData.placeData[i].Table = Convert.ToInt32(sLine[1]);
                                    Global.g_JobData.placeData[i].Step = Convert.ToInt32(sLine[2]);
                                    // LocID is upper-cased on load, so "r12" is stored as "R12".
                                    Global.g_JobData.placeData[i].LocID = sLine[3].ToUpper();
                                    Global.g_JobData.placeData[i].Name = sLine[4].ToString();
                                    Global.g_JobData.placeData[i].Pos.Org.x = Convert.ToSingle(sLine[5]);
                                    Global.g_JobData.placeData[i].Pos.Org.y = Convert.ToSingle(sLine[6]);
                                    Global.g_JobData.placeData[i].Pos.Org.r = Convert.ToSingle(sLine[7]);
                                    Global.g_JobData.placeData[i].Pos.exe = Convert.ToInt32(sLine[8]);
                                    Global.g_JobData.placeData[i].FeedIndex = Convert.ToInt32(sLine[9]);
                                    Global.g_JobData.placeData[i].Block = Convert.ToInt32(sLine[10]);
                                    Global.g_JobData.placeData[i].Head = Convert.ToInt32(sLine[11]);
                                    Global.g_JobData.placeData[i].NozzleNo = Convert.ToInt32(sLine[12]);
                                    Global.g_JobData.placeData[i].NozzleType = Convert.ToInt32(sLine[13]);
                                    Global.g_JobData.placeData[i].PickOrder = Convert.ToInt32(sLine[14]);
                                    Global.g_JobData.placeData[i].PlaceOrder = Convert.ToInt32(sLine[15]);
                                    Global.g_JobData.placeData[i].CamNo = Convert.ToInt32(sLine[16]);
                                    Global.g_JobData.placeData[i].ChkPos = Convert.ToInt32(sLine[17]);
                                    // Each placement carries two part marks in fields 18 to 23,
                                    // three fields each. Their inspection methods come later, in
                                    // fields 27 and 28.
                                    Global.g_JobData.placeData[i].PartMark[0].offset.x = Convert.ToSingle(sLine[18]);
                                    Global.g_JobData.placeData[i].PartMark[0].offset.y = Convert.ToSingle(sLine[19]);
                                    Global.g_JobData.placeData[i].PartMark[0].MarkNo = Convert.ToInt32(sLine[20]);
                                    Global.g_JobData.placeData[i].PartMark[1].offset.x = Convert.ToSingle(sLine[21]);
                                    Global.g_JobData.placeData[i].PartMark[1].offset.y = Convert.ToSingle(sLine[22]);
                                    Global.g_JobData.placeData[i].PartMark[1].MarkNo = Convert.ToInt32(sLine[23]);

                                    // Field 24 is the machine side letter and field 25 the step
                                    // text, and both are checked after all fields are read.
                                    machSide = sLine[24].ToString();
                                    string FoxStep = sLine[25].ToString();
                                    // Field 26 must parse as an integer, and the value 65535 is
                                    // then mapped to section 0 below.
                                    Int32Section = Convert.ToInt32(sLine[26]);

                                    // InsMethod for each part mark is stored as read, with no
                                    // range check.
                                    Global.g_JobData.placeData[i].PartMark[0].InsMethod = Convert.ToInt32(sLine[27]);
                                    Global.g_JobData.placeData[i].PartMark[1].InsMethod = Convert.ToInt32(sLine[28]);

                                    // As for pick data, an unknown side falls back to L.
                                    if (machSide == "L" || machSide == "R")
                                    {
                                        Global.g_JobData.placeData[i].machSide = machSide;
                                    }
                                    else
                                    {
                                        Global.g_JobData.placeData[i].machSide = "L";
                                    }

                                    // Only "1step" and "2step", after trimming, are kept; anything
                                    // else is loaded as "1step".
                                    if (FoxStep.Trim() == "1step" || FoxStep.Trim() == "2step")
                                    {
                                        // The valid value is stored as it came from the file, not
                                        // trimmed, so surrounding spaces are kept when the trimmed
                                        // text matches.
                                        Global.g_JobData.placeData[i].FoxStep = FoxStep;
                                    }
                                    else
                                    {
                                        Global.g_JobData.placeData[i].FoxStep = "1step";
                                    }

                                    if (Int32Section != 65535)
                                    {
                                        // Section values other than 65535 are kept exactly,
                                        // including 0 and negative numbers.
                                        Global.g_JobData.placeData[i].Section = Int32Section;
                                    }
                                    else
                                    {
                                        Global.g_JobData.placeData[i].Section = 0;
                                    }

                                    // PointNo is 1-based and follows file order, not the Index
                                    // column.
                                    Global.g_JobData.placeData[i].PointNo = i + 1;

                                    // As in the pick handler, the last pass reads the line after
                                    // the final placement, which the outer loop then skips.
                                    sLine = ReadOneLine(FileStream);
                                }
                                // A PlaceNo larger than the number of placement lines makes the
                                // loop parse the end tag as a placement. Field 0 then fails to
                                // convert, and the load returns false.
                                break;

                            case FilterIndex.MARKDATA:
                                // Each mark is one line of 26 fields, loaded into markData in file
                                // order.
                                for (int i = 0; i < Global.g_JobData.options.MarkNo; i++)
                                {
                                    String TmpText = string.Empty;
                                    // MarkNo from field 0 is stored, but markData stays in file
                                    // order, and MARKEXTEN finds marks by position rather than by
                                    // this value.
                                    Global.g_JobData.markData[i].MarkNo = Convert.ToInt32(sLine[0]);
                                    Global.g_JobData.markData[i].Name = sLine[1];
                                    Global.g_JobData.markData[i].Type = Convert.ToInt32(sLine[2]);
                                    Global.g_JobData.markData[i].Color = Convert.ToInt32(sLine[3]);
                                    // Fields 4 to 7 are the window corners x1, y1, x2, y2 as
                                    // integers.
                                    Global.g_JobData.markData[i].Win.x1 = Convert.ToInt32(sLine[4]);
                                    Global.g_JobData.markData[i].Win.y1 = Convert.ToInt32(sLine[5]);
                                    Global.g_JobData.markData[i].Win.x2 = Convert.ToInt32(sLine[6]);
                                    Global.g_JobData.markData[i].Win.y2 = Convert.ToInt32(sLine[7]);
                                    Global.g_JobData.markData[i].Threshold = Convert.ToInt32(sLine[8]);
                                    Global.g_JobData.markData[i].ThresMethod = Convert.ToInt32(sLine[9]);
                                    Global.g_JobData.markData[i].Tolerance = Convert.ToInt32(sLine[10]);
                                    Global.g_JobData.markData[i].InspectMethod = Convert.ToInt32(sLine[11]);
                                    // LEDLevel is read first and limited after the whole line is
                                    // parsed.
                                    Global.g_JobData.markData[i].LEDLevel = Convert.ToInt32(sLine[12]);
                                    Global.g_JobData.markData[i].Area = Convert.ToInt32(sLine[13]);
                                    Global.g_JobData.markData[i].D1 = Convert.ToSingle(sLine[14]);
                                    Global.g_JobData.markData[i].D2 = Convert.ToSingle(sLine[15]);
                                    Global.g_JobData.markData[i].W1 = Convert.ToSingle(sLine[16]);
                                    Global.g_JobData.markData[i].W2 = Convert.ToSingle(sLine[17]);
                                    Global.g_JobData.markData[i].A1 = Convert.ToSingle(sLine[18]);
                                    Global.g_JobData.markData[i].A2 = Convert.ToSingle(sLine[19]);
                                    // Field 20 is the mark state letter, checked below.
                                    TmpText = sLine[20];
                                    // Fields 21 and 22 are parsed only to check that they are
                                    // numbers; their values are not stored.
                                    Convert.ToInt32(sLine[21]);
                                    Convert.ToInt32(sLine[22]);

                                    // Fields 23 to 25 are the red, green and blue levels, stored
                                    // without any range check.
                                    Global.g_JobData.markData[i].ColorCameraRed = Convert.ToInt32(sLine[23]);
                                    Global.g_JobData.markData[i].ColorCameraGreen = Convert.ToInt32(sLine[24]);
                                    Global.g_JobData.markData[i].ColorCameraBlue = Convert.ToInt32(sLine[25]);

                                    // LED levels above 255 are loaded as 1.
                                    if (Global.g_JobData.markData[i].LEDLevel > 255)
                                    {
                                        // A level of 300 becomes 1, not 255, while a level of
                                        // exactly 255 is kept.
                                        Global.g_JobData.markData[i].LEDLevel = 1;
                                    }

                                    // Mark state is either G or B; anything else is loaded as B.
                                    if (TmpText == "G" || TmpText == "B")
                                    {
                                        // The state letter is case-sensitive, so "g" is stored as
                                        // "B".
                                        Global.g_JobData.markData[i].State = TmpText;
                                    }
                                    else
                                    {
                                        Global.g_JobData.markData[i].State = "B";
                                    }

                                    // The last pass reads the line after the final mark, which the
                                    // outer loop then steps over.
                                    sLine = ReadOneLine(FileStream);
                                }
                                break;

                            case FilterIndex.PARAMETER:
                                Global.g_JobData.parameterData.ModelNameOfPRG = sLine[0];
                                Global.g_JobData.parameterData.ParameterNum = sLine[1];
                                // BeltMidTime and the fields after it must be integers, or the
                                // load fails.
                                Global.g_JobData.parameterData.BeltMidTime = Convert.ToInt32(sLine[2]);
                                Global.g_JobData.parameterData.BeltStopDelay = Convert.ToInt32(sLine[3]);
                                Global.g_JobData.parameterData.DualMarkCheckLoop = Convert.ToInt32(sLine[4]);
                                Global.g_JobData.parameterData.FirstMarkUse = Convert.ToInt32(sLine[5]);
                                Global.g_JobData.parameterData.SingleMarkCheck = Convert.ToInt32(sLine[6]);
                                Global.g_JobData.parameterData.RunTimeCamera = Convert.ToInt32(sLine[7]);
                                break;

                            // Part rows come in pairs of lines and are matched to picks by name.
                            // From version 21, each part's values, with defaults for empty ones,
                            // are written onto every pick of the same name.
                            case FilterIndex.PARTDATA:
                                // Part rows must be numbered 0, 1, 2 and so on in order. The first
                                // row whose index differs from its position ends this section's
                                // loop, so PartDataCount counts only that leading run.
                                for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
                                {
                                    //PartData가 있으면 : EC+Rcs, Rcs
                                    //PartData가 없으면 : FSM, Soxal
                                    if (sLine[0] != i.ToString())
                                    {
                                        break;
                                    }

                                    // PartDataCount goes up before the row is parsed, so a row
                                    // that throws during conversion has already been counted.
                                    Define.PartDataCount++;
                                    
                                    // Index is the number just checked, so it always equals i for
                                    // a row that gets this far.
                                    Global.g_JobData.partData[i].Index = Convert.ToInt32(sLine[0]);
                                    // PartName is kept as written. Matching against pick names
                                    // trims and upper-cases both sides.
                                    Global.g_JobData.partData[i].PartName = sLine[1];
                                    String PackageNo = sLine[2];

                                    // The same 105/106 prefix swap as in the pick data, so the two
                                    // stay consistent when matched later.
                                    if (PackageNo.Substring(0, 3) == "105")
                                    {
                                        PackageNo = "106" + sLine[2].Substring(3, 3);
                                    }
                                    else if (PackageNo.Substring(0, 3) == "106")
                                    {
                                        PackageNo = "105" + sLine[2].Substring(3, 3);
                                    }

                                    Global.g_JobData.partData[i].PackageNo = PackageNo;

                                    // PackageName is upper-cased here, copied to matching picks,
                                    // and then compared by the package sections.
                                    Global.g_JobData.partData[i].PackageName = sLine[3].ToUpper();
                                    // The text "(null)" in the file means an empty field. Text
                                    // fields become "" and numeric fields become 0, or 20 for the
                                    // blow, pick and place times.
                                    Global.g_JobData.partData[i].FeederType = sLine[4].Trim().Equals("(null)") ? "" : sLine[4].Trim();
                                    Global.g_JobData.partData[i].ReelType = sLine[5].Trim().Equals("(null)") ? "" : sLine[5].Trim();
                                    // FeederNo stays text. Copied to a pick, it becomes the
                                    // TrayName used by STICK and TRAY.
                                    Global.g_JobData.partData[i].FeederNo = sLine[6].Trim().Equals("(null)") ? "" : sLine[6].Trim();
                                    // FeederIndexPitch is later looked up in Define.FDPitch by
                                    // exact text.
                                    Global.g_JobData.partData[i].FeederIndexPitch = sLine[7].Trim().Equals("(null)") ? "" : sLine[7].Trim();
                                    Global.g_JobData.partData[i].Barcode = sLine[8].Trim().Equals("(null)") ? "" : sLine[8].Trim();
                                    // The trim applies only to the "(null)" test, because
                                    // Convert.ToSingle itself accepts surrounding spaces.
                                    Global.g_JobData.partData[i].PickUpTheta = sLine[9].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[9]);
                                    Global.g_JobData.partData[i].Z_Height = sLine[10].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[10]);
                                    Global.g_JobData.partData[i].Description = sLine[11].Trim().Equals("(null)") ? "" : sLine[11].Trim();

                                    // In descriptions, "~" stands for a space, "$" for CR and "@"
                                    // for LF.
                                    Global.g_JobData.partData[i].Description = Global.g_JobData.partData[i].Description.Replace("~", " ");
                                    // The replacements run in order, so "Left~side$@note" becomes
                                    // "Left side\r\nnote" after all three.
                                    Global.g_JobData.partData[i].Description = Global.g_JobData.partData[i].Description.Replace("$", "\r");
                                    Global.g_JobData.partData[i].Description = Global.g_JobData.partData[i].Description.Replace("@", "\n");

                                    // The second line of the part row begins here.
                                    sLine = ReadOneLine(FileStream);

                                    // XY_Speed, Z_Speed and R_Speed stay as text here. The copy to
                                    // matching picks strips "%" and converts them.
                                    Global.g_JobData.partData[i].XY_Speed = sLine[0];
                                    Global.g_JobData.partData[i].Z_Speed = sLine[1];
                                    // Unlike the fields around it, Pick_Delay has no "(null)"
                                    // test, so that text throws FormatException and the load
                                    // returns false.
                                    Global.g_JobData.partData[i].Pick_Delay = Convert.ToInt32(sLine[2]);
                                    // Quantity "(null)" becomes 0, which the copy below then turns
                                    // into 5000 remaining parts.
                                    Global.g_JobData.partData[i].Quantity = sLine[3].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[3]);
                                    Global.g_JobData.partData[i].Inventory = sLine[4];
                                    // The blow, pick and place times compare "(null)" without
                                    // trimming, unlike most fields on this line.
                                    Global.g_JobData.partData[i].BlowTime = sLine[5].Equals("(null)") ? 20 : Convert.ToInt32(sLine[5]);
                                    Global.g_JobData.partData[i].PickTime = sLine[6].Equals("(null)") ? 20 : Convert.ToInt32(sLine[6]);
                                    Global.g_JobData.partData[i].PlaceTime = sLine[7].Equals("(null)") ? 20 : Convert.ToInt32(sLine[7]);
                                    Global.g_JobData.partData[i].R_Speed = sLine[8];
                                    // PickRetry "(null)" gives 0, which the copy below replaces
                                    // with 3.
                                    Global.g_JobData.partData[i].PickRetry = sLine[9].Equals("(null)") ? 0 : Convert.ToInt32(sLine[9]);
                                    // Coplanarity and flux use are true only for "true" in any
                                    // case.
                                    Global.g_JobData.partData[i].CoplanUsage = sLine[10].Trim().ToUpper().Equals(Boolean.TrueString.ToUpper()) ? true : false;
                                    Global.g_JobData.partData[i].CoplanTolerance = sLine[11].Equals("(null)") ? 0 : Convert.ToSingle(sLine[11]);
                                    Global.g_JobData.partData[i].FluxUsage = sLine[12].Trim().ToUpper().Equals(Boolean.TrueString.ToUpper()) ? true : false;
                                    // ZHMDPos and ZHMDHeightOffset are stored on every part, but
                                    // they are copied to picks only from versions 27 and 31.
                                    Global.g_JobData.partData[i].ZHMDPos = sLine[13].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[13]);
                                    Global.g_JobData.partData[i].ZHMDHeightOffset = sLine[14].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[14]);

                                    // The two-step motion fields accept "(null)" as 0 and are
                                    // copied to picks only from version 32.
                                    Global.g_JobData.partData[i].Pick2StepMotion = sLine[15].Equals("(null)") ? 0 : Convert.ToInt32(sLine[15]);
                                    Global.g_JobData.partData[i].Place2StepMotion = sLine[16].Equals("(null)") ? 0 : Convert.ToInt32(sLine[16]);
                                    Global.g_JobData.partData[i].PickDownMotionHeight = sLine[17].Equals("(null)") ? 0 : Convert.ToSingle(sLine[17]);
                                    Global.g_JobData.partData[i].PickUpMotionHeight = sLine[18].Equals("(null)") ? 0 : Convert.ToSingle(sLine[18]);
                                    Global.g_JobData.partData[i].PlaceDownMotionHeight = sLine[19].Equals("(null)") ? 0 : Convert.ToSingle(sLine[19]);
                                    Global.g_JobData.partData[i].PlaceUpMotionHeight = sLine[20].Equals("(null)") ? 0 : Convert.ToSingle(sLine[20]);
                                    Global.g_JobData.partData[i].PickDownMotionRatio = sLine[21].Equals("(null)") ? 0 : Convert.ToInt32(sLine[21]);
                                    Global.g_JobData.partData[i].PickUpMotionRatio = sLine[22].Equals("(null)") ? 0 : Convert.ToInt32(sLine[22]);
                                    Global.g_JobData.partData[i].PlaceDownMotionRatio = sLine[23].Equals("(null)") ? 0 : Convert.ToInt32(sLine[23]);
                                    Global.g_JobData.partData[i].PlaceUpMotionRatio = sLine[24].Equals("(null)") ? 0 : Convert.ToInt32(sLine[24]);

                                    int iPos = 0;

                                    // From version 37, two extra ZHMD columns sit at 25 and 26.
                                    // iPos shifts every later column index by 2.
                                    if (Global.g_JobData.options.VoidNo >= 37)
                                    {
                                        // These two columns have no "(null)" test and must be
                                        // numeric when the version is 37 or more.
                                        Global.g_JobData.partData[i].ZHMDXOffset = Convert.ToSingle(sLine[25]);
                                        Global.g_JobData.partData[i].ZHMDYOffset = Convert.ToSingle(sLine[26]);
                                        iPos = 2;
                                    }
                                    
                                    // tmpPartName is given the marker text read from this line.
                                    String tmpPartName = string.Empty;
                                    int SuctionCheckUse = 0;
                                    // The threshold arrays start at zero. When the suction block
                                    // is absent, these zeros are still copied to every matching
                                    // pick.
                                    int[] iThresholdPick = new int[20];
                                    int[] iThresholdPlace = new int[20];
                                    // Is100Version stays true only when the column at 25 + iPos is
                                    // exactly "#SuctionLCheck::=".
                                    bool Is100Version = true;

                                    // Below version 21, nothing from this part reaches any pick
                                    // record, and only the partData entry itself is filled.
                                    if (Global.g_JobData.options.VoidNo >= 21)
                                    {
                                        // An exception in this block is caught and ignored. The
                                        // thresholds parsed before the failing column are kept,
                                        // and the rest stay zero.
                                        try
                                        {
                                            // 20101111부터 DB 변경으로 인한 예외 처리
                                            if (sLine[25 + iPos] != "#SuctionLCheck::=")  { Is100Version = false; }
                                            // When the marker is absent, nothing more is read from
                                            // this line, so SuctionCheckUse stays 0 and both
                                            // arrays keep their initial zeros.
                                            if (Is100Version)
                                            {
                                                // This stores the marker text itself, because it
                                                // sits in the column just tested.
                                                tmpPartName = sLine[25 + iPos];
                                                // With iPos 2, the marker is field 27, the use flag
                                                // field 28, and the forty thresholds fields 29 to
                                                // 68.
                                                SuctionCheckUse = Convert.ToInt32(sLine[26 + iPos]);

                                                // Pick and place thresholds alternate. Field 27 +
                                                // iPos is pick 0, 28 + iPos is place 0, and so on up
                                                // to 66 + iPos for place 19.
                                                iThresholdPick[0] = Convert.ToInt32(sLine[27 + iPos]);
                                                iThresholdPlace[0] = Convert.ToInt32(sLine[28 + iPos]);
                                                iThresholdPick[1] = Convert.ToInt32(sLine[29 + iPos]);
                                                iThresholdPlace[1] = Convert.ToInt32(sLine[30 + iPos]);
                                                iThresholdPick[2] = Convert.ToInt32(sLine[31 + iPos]);
                                                iThresholdPlace[2] = Convert.ToInt32(sLine[32 + iPos]);
                                                iThresholdPick[3] = Convert.ToInt32(sLine[33 + iPos]);
                                                iThresholdPlace[3] = Convert.ToInt32(sLine[34 + iPos]);
                                                iThresholdPick[4] = Convert.ToInt32(sLine[35 + iPos]);
                                                iThresholdPlace[4] = Convert.ToInt32(sLine[36 + iPos]);
                                                iThresholdPick[5] = Convert.ToInt32(sLine[37 + iPos]);
                                                iThresholdPlace[5] = Convert.ToInt32(sLine[38 + iPos]);
                                                iThresholdPick[6] = Convert.ToInt32(sLine[39 + iPos]);
                                                iThresholdPlace[6] = Convert.ToInt32(sLine[40 + iPos]);
                                                iThresholdPick[7] = Convert.ToInt32(sLine[41 + iPos]);
                                                iThresholdPlace[7] = Convert.ToInt32(sLine[42 + iPos]);
                                                iThresholdPick[8] = Convert.ToInt32(sLine[43 + iPos]);
                                                iThresholdPlace[8] = Convert.ToInt32(sLine[44 + iPos]);
                                                iThresholdPick[9] = Convert.ToInt32(sLine[45 + iPos]);
                                                iThresholdPlace[9] = Convert.ToInt32(sLine[46 + iPos]);
                                                iThresholdPick[10] = Convert.ToInt32(sLine[47 + iPos]);
                                                iThresholdPlace[10] = Convert.ToInt32(sLine[48 + iPos]);
                                                iThresholdPick[11] = Convert.ToInt32(sLine[49 + iPos]);
                                                iThresholdPlace[11] = Convert.ToInt32(sLine[50 + iPos]);
                                                iThresholdPick[12] = Convert.ToInt32(sLine[51 + iPos]);
                                                iThresholdPlace[12] = Convert.ToInt32(sLine[52 + iPos]);
                                                iThresholdPick[13] = Convert.ToInt32(sLine[53 + iPos]);
                                                iThresholdPlace[13] = Convert.ToInt32(sLine[54 + iPos]);
                                                iThresholdPick[14] = Convert.ToInt32(sLine[55 + iPos]);
                                                iThresholdPlace[14] = Convert.ToInt32(sLine[56 + iPos]);
                                                iThresholdPick[15] = Convert.ToInt32(sLine[57 + iPos]);
                                                iThresholdPlace[15] = Convert.ToInt32(sLine[58 + iPos]);
                                                iThresholdPick[16] = Convert.ToInt32(sLine[59 + iPos]);
                                                iThresholdPlace[16] = Convert.ToInt32(sLine[60 + iPos]);
                                                iThresholdPick[17] = Convert.ToInt32(sLine[61 + iPos]);
                                                iThresholdPlace[17] = Convert.ToInt32(sLine[62 + iPos]);
                                                iThresholdPick[18] = Convert.ToInt32(sLine[63 + iPos]);
                                                iThresholdPlace[18] = Convert.ToInt32(sLine[64 + iPos]);
                                                iThresholdPick[19] = Convert.ToInt32(sLine[65 + iPos]);
                                                iThresholdPlace[19] = Convert.ToInt32(sLine[66 + iPos]);
                                            }
                                        }
                                        catch
                                        {
                                        }

                                        // Part data is copied onto every pick record whose name
                                        // matches after trimming, compared without regard to case.
                                        // Several picks can share one part.
                                        for (int j = 0; j < Global.g_JobData.options.PickNo; j++)
                                        {
                                            // Both names are upper-cased and trimmed, so " r0603"
                                            // and "R0603 " match.
                                            if (Global.g_JobData.partData[i].PartName.ToUpper().Trim() == Global.g_JobData.pickData[j].Name.ToUpper().Trim())
                                            {
                                                // Any non-zero flag turns suction checking on, not
                                                // only 1.
                                                Global.g_JobData.pickData[j].SLC_Use = SuctionCheckUse.Equals(0) ? false : true;
                                                // Array.Copy copies 20 values into the pick's
                                                // existing arrays. A destination holding fewer than
                                                // 20 entries throws ArgumentException, and the load
                                                // fails.
                                                Array.Copy(iThresholdPick, Global.g_JobData.pickData[j].SLC_ThresholdPick, 20);
                                                Array.Copy(iThresholdPlace, Global.g_JobData.pickData[j].SLC_ThresholdPlace, 20);
                                                // This PackageName is what the CCS, SCS, BGA, CNN,
                                                // ODD and PATTERN sections compare. A pick with no
                                                // matching part keeps the name it had before.
                                                Global.g_JobData.pickData[j].PackageName = Global.g_JobData.partData[i].PackageName;

                                                // An empty FeederNo becomes "(null)" on the pick,
                                                // and the STICK and TRAY matches never accept that
                                                // text.
                                                if (Global.g_JobData.partData[i].FeederNo != String.Empty)
                                                {
                                                    Global.g_JobData.pickData[j].TrayName = Global.g_JobData.partData[i].FeederNo;
                                                }
                                                else
                                                {
                                                    Global.g_JobData.pickData[j].TrayName = "(null)";
                                                }


                                                // Empty part values are replaced with defaults: 8mm
                                                // feeder, Z height 25, 5000 parts remaining,
                                                // coplanarity 0.1, 20 for each time, and 3 pick
                                                // retries.
                                                if (Global.g_JobData.partData[i].FeederType == String.Empty)
                                                {
                                                    Global.g_JobData.pickData[j].FeederType = "8mm";
                                                }
                                                else
                                                {
                                                    Global.g_JobData.pickData[j].FeederType = Global.g_JobData.partData[i].FeederType;
                                                }

                                                // A part height of 0 cannot be kept, because both 0
                                                // and "(null)" become 25.
                                                if (Global.g_JobData.partData[i].Z_Height == 0)
                                                {
                                                    Global.g_JobData.pickData[j].Part_ZHeight = (float)25.000;
                                                }
                                                else
                                                {
                                                    Global.g_JobData.pickData[j].Part_ZHeight = Global.g_JobData.partData[i].Z_Height;
                                                }

                                                // An empty description, including one that came from
                                                // "(null)", is stored on the pick as the text
                                                // "(null)".
                                                if (Global.g_JobData.partData[i].Description == "")
                                                {
                                                    Global.g_JobData.pickData[j].Description = "(null)";
                                                }
                                                else
                                                {
                                                    Global.g_JobData.pickData[j].Description = Global.g_JobData.partData[i].Description;
                                                }

                                                // A Quantity of 0 gives 5000 remaining. Any other
                                                // value, including a negative one, is used as it is.
                                                if (Global.g_JobData.partData[i].Quantity == 0)
                                                {
                                                    Global.g_JobData.pickData[j].FNormal.PartRemains = 5000;
                                                }
                                                else
                                                {
                                                    Global.g_JobData.pickData[j].FNormal.PartRemains = Global.g_JobData.partData[i].Quantity;
                                                }

                                                // Inventory has no "(null)" test when read, so that
                                                // text passes through unchanged, and an empty value
                                                // also becomes "(null)".
                                                if (Global.g_JobData.partData[i].Inventory == String.Empty)
                                                {
                                                    Global.g_JobData.pickData[j].Inventory = "(null)";
                                                }
                                                else
                                                {
                                                    Global.g_JobData.pickData[j].Inventory = Global.g_JobData.partData[i].Inventory;
                                                }

                                                Global.g_JobData.pickData[j].CoplanUsage = Global.g_JobData.partData[i].CoplanUsage;
                                                // A tolerance of 0 becomes 0.1. Negative values are
                                                // kept.
                                                if (Global.g_JobData.partData[i].CoplanTolerance == 0)
                                                {
                                                    Global.g_JobData.pickData[j].CoplanTolerance = (float)0.100;
                                                }
                                                else
                                                {
                                                    Global.g_JobData.pickData[j].CoplanTolerance = Global.g_JobData.partData[i].CoplanTolerance;
                                                }

                                                Global.g_JobData.pickData[j].FluxUsage = Global.g_JobData.partData[i].FluxUsage;

                                                // A time of 0 becomes 20, the same default used for
                                                // "(null)" when the row was read.
                                                if (Global.g_JobData.partData[i].BlowTime == 0)
                                                {
                                                    Global.g_JobData.pickData[j].BlowTime = 20;
                                                }
                                                else
                                                {
                                                    Global.g_JobData.pickData[j].BlowTime = Global.g_JobData.partData[i].BlowTime;
                                                }

                                                if (Global.g_JobData.partData[i].PickTime == 0)
                                                {
                                                    Global.g_JobData.pickData[j].PickTime = 20;
                                                }
                                                else
                                                {
                                                    Global.g_JobData.pickData[j].PickTime = Global.g_JobData.partData[i].PickTime;
                                                }

                                                if (Global.g_JobData.partData[i].PlaceTime == 0)
                                                {
                                                    Global.g_JobData.pickData[j].PlaceTime = 20;
                                                }
                                                else
                                                {
                                                    Global.g_JobData.pickData[j].PlaceTime = Global.g_JobData.partData[i].PlaceTime;
                                                }

                                                // The speeds are stored as percentages such as
                                                // "80%". The sign is removed before converting to a
                                                // number. An R speed without a number ("F",
                                                // "(null)") gives 0 here and is set below.
                                                Global.g_JobData.pickData[j].XYSpeed = Convert.ToInt32(Global.g_JobData.partData[i].XY_Speed.Replace("%", ""));
                                                // TryParse leaves RSpeed at 0 when the text is not a
                                                // number. "70%" gives 70 here, and the
                                                // Define.Percent match below can replace it.
                                                int.TryParse(Global.g_JobData.partData[i].R_Speed.Replace("%", ""), out Global.g_JobData.pickData[j].RSpeed);
                                                // The XY and Z speeds must be numbers, with or
                                                // without "%", or Convert.ToInt32 throws. "80%"
                                                // gives 80, which replaces the pick line's value.
                                                Global.g_JobData.pickData[j].ZSpeed = Convert.ToInt32(Global.g_JobData.partData[i].Z_Speed.Replace("%", ""));

                                                // The feeder pitch is the index of the matching text
                                                // in Define.FDPitch. When nothing matches it stays
                                                // 1.
                                                Global.g_JobData.pickData[j].FNormal.Pitch = 1;
                                                // The result is the array index. A pitch text in the
                                                // first entry of Define.FDPitch gives 0, and a real
                                                // match at index 1 looks the same as no match.
                                                for (int k = 0; k < Define.FDPitch.Length; k++)
                                                {
                                                    if (Global.g_JobData.partData[i].FeederIndexPitch == Define.FDPitch[k])
                                                    {
                                                        Global.g_JobData.pickData[j].FNormal.Pitch = k;
                                                        break;
                                                    }
                                                }

                                                // The part barcode replaces the pick line's barcode
                                                // even when it is empty, since "(null)" was turned
                                                // into "" on reading.
                                                Global.g_JobData.pickData[j].BarCodeStr = Global.g_JobData.partData[i].Barcode;
                                                // R speed "F", "(null)" or empty means 10. Otherwise
                                                // a match at index k of Define.Percent gives (k + 1)
                                                // * 10, so index 4 gives 50. With no match, the
                                                // value parsed above is kept.
                                                if (Global.g_JobData.partData[i].R_Speed == "F" || Global.g_JobData.partData[i].R_Speed == "(null)" || Global.g_JobData.partData[i].R_Speed == "")
                                                {
                                                    Global.g_JobData.pickData[j].RSpeed = 10;
                                                }
                                                else
                                                {
                                                    // The search runs from index 9 down to 0, so
                                                    // Define.Percent must hold at least ten entries.
                                                    // With duplicates, the highest index wins.
                                                    for (int k = 9; k >= 0; k--)
                                                    {
                                                        if (Global.g_JobData.partData[i].R_Speed == Define.Percent[k])
                                                        {
                                                            Global.g_JobData.pickData[j].RSpeed = (k + 1) * 10;
                                                            break;
                                                        }
                                                    }
                                                }

                                                // Pick_Delay is copied with no default, so a part's
                                                // 0 stays 0 on the pick.
                                                Global.g_JobData.pickData[j].Pick_Delay = Global.g_JobData.partData[i].Pick_Delay;
                                                if (Global.g_JobData.partData[i].PickRetry == 0)
                                                {
                                                    // A PickRetry of 0 becomes 3, and any other value is
                                                    // kept.
                                                    Global.g_JobData.pickData[j].PickRetry = 3;
                                                }
                                                else
                                                {
                                                    Global.g_JobData.pickData[j].PickRetry = Global.g_JobData.partData[i].PickRetry;
                                                }

                                                // Fields added in later format versions are copied
                                                // only from files new enough to contain them: ZHMD
                                                // position from 27, height offset from 31, two-step
                                                // motion from 32.
                                                if (Global.g_JobData.options.VoidNo >= 27)
                                                {
                                                    Global.g_JobData.pickData[j].PartZHMDPos = Global.g_JobData.partData[i].ZHMDPos;
                                                }
                                                else
                                                {
                                                    Global.g_JobData.pickData[j].PartZHMDPos = 0;
                                                }

                                                if (Global.g_JobData.options.VoidNo >= 31)
                                                {
                                                    Global.g_JobData.pickData[j].PartZHMDHeightOffset = Global.g_JobData.partData[i].ZHMDHeightOffset;
                                                }
                                                else
                                                {
                                                    Global.g_JobData.pickData[j].PartZHMDHeightOffset = 0;
                                                }

                                                if (Global.g_JobData.options.VoidNo >= 32)
                                                {
                                                    Global.g_JobData.pickData[j].Pick2StepMotion = Global.g_JobData.partData[i].Pick2StepMotion;
                                                    Global.g_JobData.pickData[j].Place2StepMotion = Global.g_JobData.partData[i].Place2StepMotion;
                                                    Global.g_JobData.pickData[j].PickDownMotionHeight = Global.g_JobData.partData[i].PickDownMotionHeight;
                                                    Global.g_JobData.pickData[j].PickUpMotionHeight = Global.g_JobData.partData[i].PickUpMotionHeight;
                                                    Global.g_JobData.pickData[j].PlaceDownMotionHeight = Global.g_JobData.partData[i].PlaceDownMotionHeight;
                                                    Global.g_JobData.pickData[j].PlaceUpMotionHeight = Global.g_JobData.partData[i].PlaceUpMotionHeight;
                                                    Global.g_JobData.pickData[j].PickDownMotionRatio = Global.g_JobData.partData[i].PickDownMotionRatio;
                                                    Global.g_JobData.pickData[j].PickUpMotionRatio = Global.g_JobData.partData[i].PickUpMotionRatio;
                                                    Global.g_JobData.pickData[j].PlaceDownMotionRatio = Global.g_JobData.partData[i].PlaceDownMotionRatio;
                                                    Global.g_JobData.pickData[j].PlaceUpMotionRatio = Global.g_JobData.partData[i].PlaceUpMotionRatio;
                                                }
                                            }
                                        }
                                    }

                                    // The last pass leaves sLine on the line after the final part
                                    // row, usually the end tag, which the outer loop then skips.
                                    sLine = ReadOneLine(FileStream);
                                }
                                break;

                            // One line of eight counts. Each is the exact number of records its
                            // section's loop reads.
                            case FilterIndex.DBINFO:
                                Global.g_JobData.dbinfoData.ccsNo = Convert.ToInt32(sLine[0]);
                                Global.g_JobData.dbinfoData.scsNo = Convert.ToInt32(sLine[1]);
                                Global.g_JobData.dbinfoData.bgaNo = Convert.ToInt32(sLine[2]);
                                Global.g_JobData.dbinfoData.cnnNo = Convert.ToInt32(sLine[3]);
                                Global.g_JobData.dbinfoData.oddNo = Convert.ToInt32(sLine[4]);
                                Global.g_JobData.dbinfoData.stickNo = Convert.ToInt32(sLine[5]);
                                Global.g_JobData.dbinfoData.trayNo = Convert.ToInt32(sLine[6]);
                                Global.g_JobData.dbinfoData.patternNo = Convert.ToInt32(sLine[7]);
                                break;

                            case FilterIndex.CCS:
                                // CCS rows depend on ccsNo from the DBINFO section, so DBINFO must
                                // come earlier in the file. Each package takes four lines.
                                for (int i = 0; i < Global.g_JobData.dbinfoData.ccsNo; i++)
                                {
                                    // ccsData is filled by position, and the Index field is stored
                                    // but not checked.
                                    Global.g_JobData.ccsData[i].Index = Convert.ToInt32(sLine[0]);
                                    // Field 1 is the package database number as text.
                                    String DBno = sLine[1];

                                    // The same prefix swap as in PICKDATA applies here. The SCS,
                                    // BGA, CNN and PATTERN handlers store DBNo without it.
                                    if (DBno.Substring(0, 3) == "105")
                                    {
                                        DBno = "106" + sLine[1].Substring(3, 3);
                                    }
                                    else if (DBno.Substring(0, 3) == "106")
                                    {
                                        DBno = "105" + sLine[1].Substring(3, 3);
                                    }

                                    Global.g_JobData.ccsData[i].DBNo = DBno;

                                    // Package names have "~" turned back into spaces and are
                                    // upper-cased before being compared with pick package names.
                                    Global.g_JobData.ccsData[i].PackageName = sLine[2].ToUpper().Replace("~", " ");
                                    // PackageType is kept as text, and an empty or "(null)" value
                                    // becomes "(null)" when copied to a pick.
                                    Global.g_JobData.ccsData[i].PackageType = sLine[3];

                                    // Every field after the fourth is joined with single spaces to
                                    // form the comment. The token array ends at the first null.
                                    for (int j = 4; j < sLine.Length; j++)
                                    {
                                        if (sLine[j] == null)
                                        { break; }

                                        // Fields "fine" and "pitch" give "fine pitch" after the
                                        // trim below.
                                        Global.g_JobData.ccsData[i].Comment = Global.g_JobData.ccsData[i].Comment + sLine[j] + " ";
                                    }

                                    Global.g_JobData.ccsData[i].Comment = Global.g_JobData.ccsData[i].Comment.Trim();
                                    // The second of the four package lines begins here.
                                    sLine = ReadOneLine(FileStream);

                                    // LeadType stays text and is turned into a Define.LeadType
                                    // index when copied to a pick.
                                    Global.g_JobData.ccsData[i].LeadType = sLine[0];
                                    Global.g_JobData.ccsData[i].CLength = Convert.ToSingle(sLine[1]);
                                    Global.g_JobData.ccsData[i].Width = Convert.ToSingle(sLine[2]);
                                    Global.g_JobData.ccsData[i].Height = Convert.ToSingle(sLine[3]);
                                    // NozzleID stays text, and GetNozzTypeIndex converts it for
                                    // each matching pick.
                                    Global.g_JobData.ccsData[i].NozzleID = sLine[4];
                                    // Lead counts and lengths accept "(null)" as 0. CLength, Width
                                    // and Height above do not.
                                    Global.g_JobData.ccsData[i].NoLeftLead = sLine[5].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[5]);
                                    Global.g_JobData.ccsData[i].NoRightLead = sLine[6].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[6]);
                                    Global.g_JobData.ccsData[i].NoUpLead = sLine[7].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[7]);
                                    Global.g_JobData.ccsData[i].NoDownLead = sLine[8].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[8]);
                                    Global.g_JobData.ccsData[i].LLeadLeng = sLine[9].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[9]);
                                    Global.g_JobData.ccsData[i].RLeadLeng = sLine[10].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[10]);
                                    Global.g_JobData.ccsData[i].ULeadLeng = sLine[11].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[11]);
                                    Global.g_JobData.ccsData[i].DLeadLeng = sLine[12].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[12]);

                                    sLine = ReadOneLine(FileStream);

                                    // The third package line holds lead widths, pitches and foot
                                    // lengths, then polarity, lighting and speeds.
                                    Global.g_JobData.ccsData[i].LLeadWid = sLine[0].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[0]);
                                    Global.g_JobData.ccsData[i].RLeadWid = sLine[1].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[1]);
                                    Global.g_JobData.ccsData[i].ULeadWid = sLine[2].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[2]);
                                    Global.g_JobData.ccsData[i].DLeadWid = sLine[3].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[3]);
                                    Global.g_JobData.ccsData[i].LLeadPitch = sLine[4].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[4]);
                                    Global.g_JobData.ccsData[i].RLeadPitch = sLine[5].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[5]);
                                    Global.g_JobData.ccsData[i].ULeadPitch = sLine[6].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[6]);
                                    Global.g_JobData.ccsData[i].DLeadPitch = sLine[7].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[7]);
                                    Global.g_JobData.ccsData[i].LLeadFootLeng = sLine[8].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[8]);
                                    Global.g_JobData.ccsData[i].RLeadFootLeng = sLine[9].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[9]);
                                    Global.g_JobData.ccsData[i].ULeadFootLeng = sLine[10].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[10]);
                                    Global.g_JobData.ccsData[i].DLeadFootLeng = sLine[11].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[11]);

                                    // Polarity stays text until GetPolarityIndex converts it for
                                    // each matching pick.
                                    Global.g_JobData.ccsData[i].Polarity = sLine[12];
                                    Global.g_JobData.ccsData[i].LightDown = sLine[13].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[13]);
                                    Global.g_JobData.ccsData[i].LightSide = sLine[14].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[14]);
                                    // Speed texts are kept as they are, and an empty or "(null)"
                                    // value is copied to picks as "(null)".
                                    Global.g_JobData.ccsData[i].XY_Speed = sLine[15];
                                    Global.g_JobData.ccsData[i].Z_Speed = sLine[16];

                                    // The fourth and last package line begins here.
                                    sLine = ReadOneLine(FileStream);

                                    // Z_Force accepts "(null)" as 0 here, unlike the SCS, CNN,
                                    // ODD, BGA and PATTERN handlers.
                                    Global.g_JobData.ccsData[i].Z_Force = sLine[0].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[0]);
                                    // FeederType and ReelType are stored on the package record but
                                    // are not copied to picks.
                                    Global.g_JobData.ccsData[i].FeederType = sLine[1];
                                    Global.g_JobData.ccsData[i].ReelType = sLine[2];
                                    Global.g_JobData.ccsData[i].PushCount = sLine[3].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[3]);
                                    // Image and Deleted stay text, and only Deleted is copied to
                                    // matching picks.
                                    Global.g_JobData.ccsData[i].Image = sLine[4];
                                    // Training is true only for "true" in any case after trimming.
                                    Global.g_JobData.ccsData[i].Training = sLine[5].Trim().ToUpper().Equals(Boolean.TrueString.ToUpper()) ? true : false;
                                    Global.g_JobData.ccsData[i].CameraType = sLine[6];
                                    Global.g_JobData.ccsData[i].VisionOption = sLine[7].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[7]);
                                    Global.g_JobData.ccsData[i].LSTolerance = sLine[8].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[8]);
                                    Global.g_JobData.ccsData[i].Deleted = sLine[9];
                                    Global.g_JobData.ccsData[i].CameraBracket = sLine[10];
                                    // As in PARTDATA, "(null)" times default to 20.
                                    Global.g_JobData.ccsData[i].BlowTime = sLine[11].Trim().Equals("(null)") ? 20 : Convert.ToInt32(sLine[11]);
                                    Global.g_JobData.ccsData[i].PickTime = sLine[12].Trim().Equals("(null)") ? 20 : Convert.ToInt32(sLine[12]);
                                    Global.g_JobData.ccsData[i].PlaceTime = sLine[13].Trim().Equals("(null)") ? 20 : Convert.ToInt32(sLine[13]);
                                    Global.g_JobData.ccsData[i].SizeTolerance = sLine[14].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[14]);
                                    // SUBSECTION_KEY is stored on the package record only.
                                    Global.g_JobData.ccsData[i].SUBSECTION_KEY = sLine[15];

                                    // The package auto-teach values and hole size are stored on
                                    // the package record. The copy to picks below does not include
                                    // them.
                                    Global.g_JobData.ccsData[i].AutoTeach = sLine[16].Trim().ToUpper().Equals(Boolean.TrueString.ToUpper()) ? true : false;
                                    Global.g_JobData.ccsData[i].AutoTeachOffsetX = Convert.ToSingle(sLine[17]);
                                    Global.g_JobData.ccsData[i].AutoTeachOffsetY = Convert.ToSingle(sLine[18]);
                                    Global.g_JobData.ccsData[i].HoleSize = Convert.ToSingle(sLine[19]);

                                    // Package data is applied to every pick whose package name
                                    // matches without regard to case. PackageName on each pick was
                                    // set from the part data, so PARTDATA must come before this
                                    // section.
                                    for (int j = 0; j < Global.g_JobData.options.PickNo; j++)
                                    {
                                        // Matching is by package name only. When several rows
                                        // share a name, each is applied in turn, and the last one
                                        // wins for every pick it matches.
                                        if (Global.g_JobData.ccsData[i].PackageName.ToUpper() == Global.g_JobData.pickData[j].PackageName.ToUpper())
                                        {
                                            // The package family is the component number divided
                                            // by 1000, so 113045 gives 113.
                                            Global.g_JobData.pickData[j].CompType = Global.g_JobData.pickData[j].CompDBNo / 1000;

                                            int k = 0;
                                            // The lead type becomes the index of its text in
                                            // Define.LeadType, and the test below handles the
                                            // fallback.
                                            for (k = 0; k < Define.LeadType.Length; k++)
                                            {
                                                if (Global.g_JobData.ccsData[i].LeadType == Define.LeadType[k])
                                                {
                                                    Global.g_JobData.pickData[j].LeadType = k;
                                                    break;
                                                }
                                            }

                                            // When the lead-type search runs to index 3, the lead
                                            // type falls back to 0.
                                            if (k == 3)
                                            {
                                                Global.g_JobData.pickData[j].LeadType = 0;
                                            }

                                            // A new Common is created for each matching pick.
                                            // GetNozzTypeIndex turns the nozzle text into the
                                            // index stored on the pick, and it is called with 1
                                            // here and with -1 in TRAY.
                                            Common cm = new Common();
                                            Global.g_JobData.pickData[j].NozzleID = cm.GetNozzTypeIndex(Global.g_JobData.ccsData[i].NozzleID, 1) ;
                                            // The lead arrays use 0 for left, 1 for right, 2 for
                                            // up and 3 for down, the same order as the L, R, U, D
                                            // counts.
                                            Global.g_JobData.pickData[j].LLead = Global.g_JobData.ccsData[i].NoLeftLead;
                                            Global.g_JobData.pickData[j].RLead = Global.g_JobData.ccsData[i].NoRightLead;
                                            Global.g_JobData.pickData[j].ULead = Global.g_JobData.ccsData[i].NoUpLead;
                                            Global.g_JobData.pickData[j].DLead = Global.g_JobData.ccsData[i].NoDownLead;
                                            Global.g_JobData.pickData[j].leadLength[0] = Global.g_JobData.ccsData[i].LLeadLeng;
                                            Global.g_JobData.pickData[j].leadLength[1] = Global.g_JobData.ccsData[i].RLeadLeng;
                                            Global.g_JobData.pickData[j].leadLength[2] = Global.g_JobData.ccsData[i].ULeadLeng;
                                            Global.g_JobData.pickData[j].leadLength[3] = Global.g_JobData.ccsData[i].DLeadLeng;
                                            Global.g_JobData.pickData[j].leadWidth[0] = Global.g_JobData.ccsData[i].LLeadWid;
                                            Global.g_JobData.pickData[j].leadWidth[1] = Global.g_JobData.ccsData[i].RLeadWid;
                                            Global.g_JobData.pickData[j].leadWidth[2] = Global.g_JobData.ccsData[i].ULeadWid;
                                            Global.g_JobData.pickData[j].leadWidth[3] = Global.g_JobData.ccsData[i].DLeadWid;
                                            Global.g_JobData.pickData[j].leadPitch[0] = Global.g_JobData.ccsData[i].LLeadPitch;
                                            Global.g_JobData.pickData[j].leadPitch[1] = Global.g_JobData.ccsData[i].RLeadPitch;
                                            Global.g_JobData.pickData[j].leadPitch[2] = Global.g_JobData.ccsData[i].ULeadPitch;
                                            Global.g_JobData.pickData[j].leadPitch[3] = Global.g_JobData.ccsData[i].DLeadPitch;
                                            Global.g_JobData.pickData[j].footLength[0] = Global.g_JobData.ccsData[i].LLeadFootLeng;
                                            Global.g_JobData.pickData[j].footLength[1] = Global.g_JobData.ccsData[i].RLeadFootLeng;
                                            Global.g_JobData.pickData[j].footLength[2] = Global.g_JobData.ccsData[i].ULeadFootLeng;
                                            Global.g_JobData.pickData[j].footLength[3] = Global.g_JobData.ccsData[i].DLeadFootLeng;
                                            Global.g_JobData.pickData[j].Polarity = cm.GetPolarityIndex(Global.g_JobData.ccsData[i].Polarity);
                                            // lighting[0] takes the down light and lighting[1] the
                                            // side light.
                                            Global.g_JobData.pickData[j].lighting[0] = Global.g_JobData.ccsData[i].LightDown;
                                            Global.g_JobData.pickData[j].lighting[1] = Global.g_JobData.ccsData[i].LightSide;

                                            // Empty or "(null)" package text fields are stored as
                                            // "(null)". A missing camera type becomes "General"
                                            // and a missing Deleted value becomes "010".
                                            if (Global.g_JobData.ccsData[i].XY_Speed != "(null)" && Global.g_JobData.ccsData[i].XY_Speed != "")
                                            {
                                                // The package speed stays text on the pick, separate
                                                // from the numeric XYSpeed that PARTDATA set.
                                                Global.g_JobData.pickData[j].PackageXYSpeed = Global.g_JobData.ccsData[i].XY_Speed;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].PackageXYSpeed = "(null)";
                                            }

                                            if (Global.g_JobData.ccsData[i].Z_Speed != "(null)" && Global.g_JobData.ccsData[i].Z_Speed != "")
                                            {
                                                Global.g_JobData.pickData[j].PackageZSpeed = Global.g_JobData.ccsData[i].Z_Speed;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].PackageZSpeed = "(null)";
                                            }

                                            Global.g_JobData.pickData[j].Z_Force = Global.g_JobData.ccsData[i].Z_Force;
                                            // Only "UP" in any case gives bracket 1. Everything
                                            // else, including "(null)", gives 0.
                                            if (Global.g_JobData.ccsData[i].CameraBracket.ToUpper() == "UP")
                                            {
                                                Global.g_JobData.pickData[j].CameraBracket = 1;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].CameraBracket = 0;
                                            }

                                            // These go into the Package fields, separate from the
                                            // part times PARTDATA set, so the pick keeps both
                                            // sets.
                                            Global.g_JobData.pickData[j].PackageBlowTime = Global.g_JobData.ccsData[i].BlowTime;
                                            Global.g_JobData.pickData[j].PackagePickTime = Global.g_JobData.ccsData[i].PickTime;
                                            Global.g_JobData.pickData[j].PackagePlaceTime = Global.g_JobData.ccsData[i].PlaceTime;
                                            // SizeTolerance, VisionOption and LSTolerance feed the
                                            // RecogOption packing below.
                                            Global.g_JobData.pickData[j].SizeTolerance = Global.g_JobData.ccsData[i].SizeTolerance;
                                            Global.g_JobData.pickData[j].VisionOption = Global.g_JobData.ccsData[i].VisionOption;
                                            Global.g_JobData.pickData[j].LSTolerance = Global.g_JobData.ccsData[i].LSTolerance;

                                            int NORound = 0;
                                            int LSRound = 0;
                                            int LRound = 0;
                                            int WRound = 0;
                                            int PRound = 0;

                                            // VisionOption packs one option per decimal digit,
                                            // read from the right. For example, 12345 gives NO 5,
                                            // LS 4, L 3, W 2 and P 1.
                                            NORound = Global.g_JobData.pickData[j].VisionOption % 10;
                                            LSRound = Global.g_JobData.pickData[j].VisionOption % 100 / 10;
                                            LRound = Global.g_JobData.pickData[j].VisionOption % 1000 / 100;
                                            WRound = Global.g_JobData.pickData[j].VisionOption % 10000 / 1000;
                                            // PRound takes every digit above the fourth, so 123456
                                            // gives 12.
                                            PRound = Global.g_JobData.pickData[j].VisionOption / 10000;

                                            // Families 113 and 117 store only whether LS is 2, as
                                            // 1 or 0, and leave out the W and L digits.
                                            if (Global.g_JobData.pickData[j].CompType == 113 || Global.g_JobData.pickData[j].CompType == 117)
                                            {
                                                // An LS digit of 2 gives a flag of 1. Digits 0, 1
                                                // and 3 to 9 give 0.
                                                if (LSRound == 2)
                                                {
                                                    LSRound = 1;
                                                }
                                                else
                                                {
                                                    LSRound = 0;
                                                }

                                                // RecogOption is packed by place value. For example,
                                                // SizeTolerance 3, LS 1, NO 5 and LSTolerance 20
                                                // give 30015020.
                                                Global.g_JobData.pickData[j].RecogOption = Global.g_JobData.pickData[j].SizeTolerance * 10000000 + LSRound * 10000 + NORound * 1000 + Global.g_JobData.pickData[j].LSTolerance;
                                            }
                                            else if (Global.g_JobData.pickData[j].CompType == 115 || Global.g_JobData.pickData[j].CompType == 101)
                                            {
                                                // The hundreds place holds PolarityAngle, so
                                                // LSTolerance must stay below 100 for the two to be
                                                // read back apart.
                                                int PolarityAngle = Global.g_JobData.pickData[j].Polarity;

                                                // Families 115 and 101 also store the polarity index
                                                // in the hundreds place.
                                                Global.g_JobData.pickData[j].RecogOption = Global.g_JobData.pickData[j].SizeTolerance * 10000000 + WRound * 1000000 + LRound * 100000 + LSRound * 10000 + NORound * 1000 + PolarityAngle * 100 + Global.g_JobData.pickData[j].LSTolerance;
                                            }
                                            else
                                            {
                                                // SizeTolerance 2, W 1, L 3, LS 4, NO 5 and
                                                // LSTolerance 20 give 21345020. LSTolerance must
                                                // stay below 1000 to keep clear of the NO digit.
                                                Global.g_JobData.pickData[j].RecogOption = Global.g_JobData.pickData[j].SizeTolerance * 10000000 + WRound * 1000000 + LRound * 100000 + LSRound * 10000 + NORound * 1000 + Global.g_JobData.pickData[j].LSTolerance;
                                            }

                                            // Empty or "(null)" package type becomes "(null)" on
                                            // the pick, so this section never leaves an empty type
                                            // there.
                                            if (Global.g_JobData.ccsData[i].PackageType != "" && Global.g_JobData.ccsData[i].PackageType != "(null)")
                                            {
                                                Global.g_JobData.pickData[j].PackageType = Global.g_JobData.ccsData[i].PackageType;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].PackageType = "(null)";
                                            }

                                            if (Global.g_JobData.ccsData[i].Comment != "" && Global.g_JobData.ccsData[i].Comment != "(null)")
                                            {
                                                Global.g_JobData.pickData[j].PackageComment = Global.g_JobData.ccsData[i].Comment;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].PackageComment = "(null)";
                                            }

                                            // Push count and training are copied with no default.
                                            Global.g_JobData.pickData[j].PackagePushCount = Global.g_JobData.ccsData[i].PushCount;
                                            Global.g_JobData.pickData[j].PackageTraining = Global.g_JobData.ccsData[i].Training;

                                            if (Global.g_JobData.ccsData[i].CameraType != "" && Global.g_JobData.ccsData[i].CameraType != "(null)")
                                            {
                                                Global.g_JobData.pickData[j].CameraName = Global.g_JobData.ccsData[i].CameraType;
                                            }
                                            else
                                            {
                                                // A camera type that is empty or "(null)" is stored
                                                // on the pick as "General".
                                                Global.g_JobData.pickData[j].CameraName = "General";
                                            }

                                            if (Global.g_JobData.ccsData[i].Deleted != "" && Global.g_JobData.ccsData[i].Deleted != "(null)")
                                            {
                                                Global.g_JobData.pickData[j].Deleted = Global.g_JobData.ccsData[i].Deleted;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].Deleted = "010";
                                            }
                                        }
                                    }

                                    // The line after the fourth package line is the next package's
                                    // header or the end tag.
                                    sLine = ReadOneLine(FileStream);
                                }
                                break;

                            case FilterIndex.SCS:
                                // SCS uses the same four-line layout as CCS, field for field. It
                                // has no DBNo prefix swap, no family-specific RecogOption cases,
                                // and no "(null)" handling for Z_Force.
                                for (int i = 0; i < Global.g_JobData.dbinfoData.scsNo; i++)
                                {
                                    Global.g_JobData.scsData[i].Index = Convert.ToInt32(sLine[0]);
                                    // DBNo is stored exactly as written, with no prefix swap.
                                    Global.g_JobData.scsData[i].DBNo = sLine[1];
                                    Global.g_JobData.scsData[i].PackageName = sLine[2].ToUpper().Replace("~", " ");
                                    Global.g_JobData.scsData[i].PackageType = sLine[3];

                                    for (int j = 4; j < sLine.Length; j++)
                                    {
                                        if (sLine[j] == null)
                                        {
                                            break;
                                        }

                                        Global.g_JobData.scsData[i].Comment = Global.g_JobData.scsData[i].Comment + sLine[j] + " ";
                                    }
                                    Global.g_JobData.scsData[i].Comment = Global.g_JobData.scsData[i].Comment.Trim();
                                    // The second package line begins here, laid out as in CCS.
                                    sLine = ReadOneLine(FileStream);

                                    Global.g_JobData.scsData[i].LeadType = sLine[0];
                                    Global.g_JobData.scsData[i].CLength = Convert.ToSingle(sLine[1]);
                                    Global.g_JobData.scsData[i].Width = Convert.ToSingle(sLine[2]);
                                    Global.g_JobData.scsData[i].Height = Convert.ToSingle(sLine[3]);
                                    Global.g_JobData.scsData[i].NozzleID = sLine[4];

                                    Global.g_JobData.scsData[i].NoLeftLead = sLine[5].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[5]);
                                    Global.g_JobData.scsData[i].NoRightLead = sLine[6].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[6]);
                                    Global.g_JobData.scsData[i].NoUpLead = sLine[7].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[7]);
                                    Global.g_JobData.scsData[i].NoDownLead = sLine[8].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[8]);
                                    Global.g_JobData.scsData[i].LLeadLeng = sLine[9].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[9]);
                                    Global.g_JobData.scsData[i].RLeadLeng = sLine[10].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[10]);
                                    Global.g_JobData.scsData[i].ULeadLeng = sLine[11].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[11]);
                                    Global.g_JobData.scsData[i].DLeadLeng = sLine[12].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[12]);

                                    sLine = ReadOneLine(FileStream);

                                    Global.g_JobData.scsData[i].LLeadWid = sLine[0].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[0]);
                                    Global.g_JobData.scsData[i].RLeadWid = sLine[1].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[1]);
                                    Global.g_JobData.scsData[i].ULeadWid = sLine[2].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[2]);
                                    Global.g_JobData.scsData[i].DLeadWid = sLine[3].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[3]);
                                    Global.g_JobData.scsData[i].LLeadPitch = sLine[4].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[4]);
                                    Global.g_JobData.scsData[i].RLeadPitch = sLine[5].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[5]);
                                    Global.g_JobData.scsData[i].ULeadPitch = sLine[6].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[6]);
                                    Global.g_JobData.scsData[i].DLeadPitch = sLine[7].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[7]);
                                    Global.g_JobData.scsData[i].LLeadFootLeng = sLine[8].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[8]);
                                    Global.g_JobData.scsData[i].RLeadFootLeng = sLine[9].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[9]);
                                    Global.g_JobData.scsData[i].ULeadFootLeng = sLine[10].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[10]);
                                    Global.g_JobData.scsData[i].DLeadFootLeng = sLine[11].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[11]);

                                    Global.g_JobData.scsData[i].Polarity = sLine[12];
                                    Global.g_JobData.scsData[i].LightDown = sLine[13].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[13]);
                                    Global.g_JobData.scsData[i].LightSide = sLine[14].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[14]);
                                    Global.g_JobData.scsData[i].XY_Speed = sLine[15];
                                    Global.g_JobData.scsData[i].Z_Speed = sLine[16];

                                    sLine = ReadOneLine(FileStream);

                                    // Z_Force here must be numeric, while CCS accepts "(null)" for
                                    // it.
                                    Global.g_JobData.scsData[i].Z_Force = Convert.ToSingle(sLine[0]);
                                    Global.g_JobData.scsData[i].FeederType = sLine[1];
                                    Global.g_JobData.scsData[i].ReelType = sLine[2];
                                    Global.g_JobData.scsData[i].PushCount = sLine[3].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[3]);
                                    Global.g_JobData.scsData[i].Image = sLine[4];
                                    // Training here is compared without trimming, so " true" with
                                    // a leading space gives false.
                                    Global.g_JobData.scsData[i].Training = sLine[5].ToUpper().Equals(Boolean.TrueString.ToUpper()) ? true : false;
                                    Global.g_JobData.scsData[i].CameraType = sLine[6];
                                    Global.g_JobData.scsData[i].VisionOption = sLine[7].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[7]);
                                    Global.g_JobData.scsData[i].LSTolerance = sLine[8].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[8]);
                                    Global.g_JobData.scsData[i].Deleted = sLine[9];
                                    Global.g_JobData.scsData[i].CameraBracket = sLine[10];
                                    Global.g_JobData.scsData[i].BlowTime = sLine[11].Trim().Equals("(null)") ? 20 : Convert.ToInt32(sLine[11]);
                                    Global.g_JobData.scsData[i].PickTime = sLine[12].Trim().Equals("(null)") ? 20 : Convert.ToInt32(sLine[12]);
                                    Global.g_JobData.scsData[i].PlaceTime = sLine[13].Trim().Equals("(null)") ? 20 : Convert.ToInt32(sLine[13]);
                                    Global.g_JobData.scsData[i].SizeTolerance = sLine[14].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[14]);
                                    Global.g_JobData.scsData[i].SUBSECTION_KEY = sLine[15];

                                    Global.g_JobData.scsData[i].AutoTeach = sLine[16].Trim().ToUpper().Equals(Boolean.TrueString.ToUpper()) ? true : false;
                                    Global.g_JobData.scsData[i].AutoTeachOffsetX = Convert.ToSingle(sLine[17]);
                                    Global.g_JobData.scsData[i].AutoTeachOffsetY = Convert.ToSingle(sLine[18]);
                                    Global.g_JobData.scsData[i].HoleSize = Convert.ToSingle(sLine[19]);

                                    for (int j = 0; j < Global.g_JobData.options.PickNo; j++)
                                    {
                                        if (Global.g_JobData.scsData[i].PackageName.ToUpper() == Global.g_JobData.pickData[j].PackageName.ToUpper())
                                        {
                                            // CompType is recomputed from CompDBNo, so a pick
                                            // matched by several package sections always ends with
                                            // the same family value.
                                            Global.g_JobData.pickData[j].CompType = Global.g_JobData.pickData[j].CompDBNo / 1000;

                                            int k = 0;

                                            for (k = 0; k < Define.LeadType.Length; k++)
                                            {
                                                if (Global.g_JobData.scsData[i].LeadType == Define.LeadType[k])
                                                {
                                                    Global.g_JobData.pickData[j].LeadType = k;
                                                    break;
                                                }
                                            }

                                            if (k == 3)
                                            {
                                                Global.g_JobData.pickData[j].LeadType = 0;
                                            }

                                            Common cm = new Common();
                                            // As in CCS, the nozzle and polarity texts are
                                            // converted to indexes through a new Common.
                                            Global.g_JobData.pickData[j].NozzleID = cm.GetNozzTypeIndex(Global.g_JobData.scsData[i].NozzleID, 1);
                                            Global.g_JobData.pickData[j].LLead = Global.g_JobData.scsData[i].NoLeftLead;
                                            Global.g_JobData.pickData[j].RLead = Global.g_JobData.scsData[i].NoRightLead;
                                            Global.g_JobData.pickData[j].ULead = Global.g_JobData.scsData[i].NoUpLead;
                                            Global.g_JobData.pickData[j].DLead = Global.g_JobData.scsData[i].NoDownLead;
                                            Global.g_JobData.pickData[j].leadLength[0] = Global.g_JobData.scsData[i].LLeadLeng;
                                            Global.g_JobData.pickData[j].leadLength[1] = Global.g_JobData.scsData[i].RLeadLeng;
                                            Global.g_JobData.pickData[j].leadLength[2] = Global.g_JobData.scsData[i].ULeadLeng;
                                            Global.g_JobData.pickData[j].leadLength[3] = Global.g_JobData.scsData[i].DLeadLeng;
                                            Global.g_JobData.pickData[j].leadWidth[0] = Global.g_JobData.scsData[i].LLeadWid;
                                            Global.g_JobData.pickData[j].leadWidth[1] = Global.g_JobData.scsData[i].RLeadWid;
                                            Global.g_JobData.pickData[j].leadWidth[2] = Global.g_JobData.scsData[i].ULeadWid;
                                            Global.g_JobData.pickData[j].leadWidth[3] = Global.g_JobData.scsData[i].DLeadWid;
                                            Global.g_JobData.pickData[j].leadPitch[0] = Global.g_JobData.scsData[i].LLeadPitch;
                                            Global.g_JobData.pickData[j].leadPitch[1] = Global.g_JobData.scsData[i].RLeadPitch;
                                            Global.g_JobData.pickData[j].leadPitch[2] = Global.g_JobData.scsData[i].ULeadPitch;
                                            Global.g_JobData.pickData[j].leadPitch[3] = Global.g_JobData.scsData[i].DLeadPitch;
                                            Global.g_JobData.pickData[j].footLength[0] = Global.g_JobData.scsData[i].LLeadFootLeng;
                                            Global.g_JobData.pickData[j].footLength[1] = Global.g_JobData.scsData[i].RLeadFootLeng;
                                            Global.g_JobData.pickData[j].footLength[2] = Global.g_JobData.scsData[i].ULeadFootLeng;
                                            Global.g_JobData.pickData[j].footLength[3] = Global.g_JobData.scsData[i].DLeadFootLeng;
                                            Global.g_JobData.pickData[j].Polarity = cm.GetPolarityIndex(Global.g_JobData.scsData[i].Polarity);
                                            Global.g_JobData.pickData[j].lighting[0] = Global.g_JobData.scsData[i].LightDown;
                                            Global.g_JobData.pickData[j].lighting[1] = Global.g_JobData.scsData[i].LightSide;

                                            if (Global.g_JobData.scsData[i].XY_Speed != "(null)" && Global.g_JobData.scsData[i].XY_Speed != "")
                                            {
                                                Global.g_JobData.pickData[j].PackageXYSpeed = Global.g_JobData.scsData[i].XY_Speed;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].PackageXYSpeed = "(null)";
                                            }

                                            if (Global.g_JobData.scsData[i].Z_Speed != "(null)" && Global.g_JobData.scsData[i].Z_Speed != "")
                                            {
                                                Global.g_JobData.pickData[j].PackageZSpeed = Global.g_JobData.scsData[i].Z_Speed;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].PackageZSpeed = "(null)";
                                            }

                                            Global.g_JobData.pickData[j].Z_Force = Global.g_JobData.scsData[i].Z_Force;

                                            if (Global.g_JobData.scsData[i].CameraBracket.ToUpper() == "UP")
                                            {
                                                Global.g_JobData.pickData[j].CameraBracket = 1;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].CameraBracket = 0;
                                            }

                                            Global.g_JobData.pickData[j].PackageBlowTime = Global.g_JobData.scsData[i].BlowTime;
                                            Global.g_JobData.pickData[j].PackagePickTime = Global.g_JobData.scsData[i].PickTime;
                                            Global.g_JobData.pickData[j].PackagePlaceTime = Global.g_JobData.scsData[i].PlaceTime;
                                            Global.g_JobData.pickData[j].SizeTolerance = Global.g_JobData.scsData[i].SizeTolerance;
                                            Global.g_JobData.pickData[j].VisionOption = Global.g_JobData.scsData[i].VisionOption;
                                            Global.g_JobData.pickData[j].LSTolerance = Global.g_JobData.scsData[i].LSTolerance;

                                            int NORound = 0;
                                            int LSRound = 0;
                                            int LRound = 0;
                                            int WRound = 0;
                                            int PRound = 0;

                                            NORound = Global.g_JobData.pickData[j].VisionOption % 10;
                                            LSRound = Global.g_JobData.pickData[j].VisionOption % 100 / 10;
                                            LRound = Global.g_JobData.pickData[j].VisionOption % 1000 / 100;
                                            WRound = Global.g_JobData.pickData[j].VisionOption % 10000 / 1000;
                                            PRound = Global.g_JobData.pickData[j].VisionOption / 10000;
                                             // SCS packs RecogOption the same way for every
                                             // family: SizeTolerance 1, W 0, L 2, LS 3, NO 4 and
                                             // LSTolerance 5 give 10234005.
                                             Global.g_JobData.pickData[j].RecogOption = Global.g_JobData.pickData[j].SizeTolerance *10000000 +  WRound *1000000 + LRound *100000 + LSRound *10000 + NORound *1000 + Global.g_JobData.pickData[j].LSTolerance;

                                            if (Global.g_JobData.scsData[i].PackageType != "" && Global.g_JobData.scsData[i].PackageType != "(null)")
                                            {
                                                Global.g_JobData.pickData[j].PackageType = Global.g_JobData.scsData[i].PackageType;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].PackageType = "(null)";
                                            }

                                            if (Global.g_JobData.scsData[i].Comment != "" && Global.g_JobData.scsData[i].Comment != "(null)")
                                            {
                                                Global.g_JobData.pickData[j].PackageComment = Global.g_JobData.scsData[i].Comment;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].PackageComment = "(null)";
                                            }

                                            Global.g_JobData.pickData[j].PackagePushCount = Global.g_JobData.scsData[i].PushCount;
                                            Global.g_JobData.pickData[j].PackageTraining = Global.g_JobData.scsData[i].Training;

                                            if (Global.g_JobData.scsData[i].CameraType != "" && Global.g_JobData.scsData[i].CameraType != "(null)")
                                            {
                                                Global.g_JobData.pickData[j].CameraName = Global.g_JobData.scsData[i].CameraType;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].CameraName = "General";
                                            }

                                            if (Global.g_JobData.scsData[i].Deleted != "" && Global.g_JobData.scsData[i].Deleted != "(null)")
                                            {
                                                Global.g_JobData.pickData[j].Deleted = Global.g_JobData.scsData[i].Deleted;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].Deleted = "010";
                                            }
                                        }
                                    }

                                    // The next package's header line, or the end tag, is read
                                    // here.
                                    sLine = ReadOneLine(FileStream);
                                }
                                break;

                            case FilterIndex.BGA:
                                // Each BGA package takes a header line and four fixed lines, then
                                // BallNoY map lines, so the map size decides how many lines belong
                                // to the record.
                                for (int i = 0; i < Global.g_JobData.dbinfoData.bgaNo; i++)
                                {
                                    // TempMBArray keeps this package's map rows for the bit
                                    // packing below. It is cleared before it is filled and again
                                    // after the record.
                                    ArrayList TempMBArray = new ArrayList();// 몇개의 layer의 MB가 있는지 확인변수

                                    // The comment is built in a local, so it starts empty for
                                    // every package.
                                    String Comment = string.Empty;

                                    // A BGA row whose index differs from its position ends the
                                    // section's loop.
                                    if (i.ToString() != sLine[0])
                                    {
                                        break;
                                    }

                                    // A row that reached here has an index equal to i, so Index
                                    // always matches the position.
                                    Global.g_JobData.bgaData[i].Index = Convert.ToInt32(sLine[0]);
                                    Global.g_JobData.bgaData[i].DBNo = sLine[1];
                                    Global.g_JobData.bgaData[i].PackageName = sLine[2].ToUpper().Replace("~", " ");
                                    Global.g_JobData.bgaData[i].PackageType = sLine[3];

                                    for (int j = 4; j < sLine.Length; j++)
                                    {
                                        if (sLine[j] == null)
                                        {
                                            break;
                                        }

                                        Comment = Comment + sLine[j] + " ";
                                    }

                                    Global.g_JobData.bgaData[i].Comment = Comment.Trim();

                                    // The second line holds body size, nozzle and ball geometry.
                                    sLine = ReadOneLine(FileStream);

                                    Global.g_JobData.bgaData[i].LeadType = sLine[0];
                                    Global.g_JobData.bgaData[i].CLength = Convert.ToSingle(sLine[1]);
                                    Global.g_JobData.bgaData[i].Width = Convert.ToSingle(sLine[2]);
                                    Global.g_JobData.bgaData[i].Height = Convert.ToSingle(sLine[3]);
                                    Global.g_JobData.bgaData[i].NozzleID = sLine[4];

                                    // BallNoY sets how many map lines follow this record's fixed
                                    // lines, and BallNoX is the number of columns.
                                    Global.g_JobData.bgaData[i].BallNoY = Convert.ToInt32(sLine[5]);
                                    Global.g_JobData.bgaData[i].BallNoX = Convert.ToInt32(sLine[6]);
                                    // The ball radius, pitches, height and tolerances are floats
                                    // and must be numeric.
                                    Global.g_JobData.bgaData[i].BallRadius = Convert.ToSingle(sLine[7]);
                                    Global.g_JobData.bgaData[i].BallPitchX = Convert.ToSingle(sLine[8]);
                                    Global.g_JobData.bgaData[i].BallPitchY = Convert.ToSingle(sLine[9]);
                                    Global.g_JobData.bgaData[i].BallHeight = Convert.ToSingle(sLine[10]);
                                    Global.g_JobData.bgaData[i].BallXTolerance = Convert.ToSingle(sLine[11]);
                                    Global.g_JobData.bgaData[i].BallYTolerance = Convert.ToSingle(sLine[12]);
                                    // The third line holds grid geometry, polarity, lighting,
                                    // speeds and feeder text.
                                    sLine = ReadOneLine(FileStream);
                                    // GridType later decides whether the column count is halved on
                                    // the pick.
                                    Global.g_JobData.bgaData[i].GridType = Convert.ToInt32(sLine[0]);
                                    Global.g_JobData.bgaData[i].GridAngle = Convert.ToSingle(sLine[1]);
                                    Global.g_JobData.bgaData[i].GridAngleTolerance = Convert.ToSingle(sLine[2]);
                                    Global.g_JobData.bgaData[i].GridLocX = Convert.ToSingle(sLine[3]);
                                    Global.g_JobData.bgaData[i].GridLocXTolerance = Convert.ToSingle(sLine[4]);
                                    Global.g_JobData.bgaData[i].GridLocY = Convert.ToSingle(sLine[5]);
                                    Global.g_JobData.bgaData[i].GridLocYTolerance = Convert.ToSingle(sLine[6]);
                                    // Polarity text is converted through GetPolarityIndex for
                                    // matching picks.
                                    Global.g_JobData.bgaData[i].Polarity = sLine[7];
                                    Global.g_JobData.bgaData[i].LightDown = Convert.ToInt32(sLine[8]);
                                    Global.g_JobData.bgaData[i].LightSide = Convert.ToInt32(sLine[9]);
                                    Global.g_JobData.bgaData[i].XY_Speed = sLine[10];
                                    Global.g_JobData.bgaData[i].Z_Speed = sLine[11];
                                    Global.g_JobData.bgaData[i].Z_Force = Convert.ToSingle(sLine[12]);
                                    Global.g_JobData.bgaData[i].FeederType = sLine[13];
                                    Global.g_JobData.bgaData[i].ReelType = sLine[14];
                                    Global.g_JobData.bgaData[i].PushCount = sLine[15].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[15]);
                                    Global.g_JobData.bgaData[i].Image = sLine[16];
                                    sLine = ReadOneLine(FileStream);
                                    // The fourth line holds training, camera, vision options,
                                    // Deleted and the missing-ball flag.
                                    Global.g_JobData.bgaData[i].Training = sLine[0].ToUpper().Equals(Boolean.TrueString.ToUpper()) ? true : false;
                                    Global.g_JobData.bgaData[i].CameraType = sLine[1];
                                    // These "(null)" tests do not trim, unlike most tests in the
                                    // other package sections.
                                    Global.g_JobData.bgaData[i].VisionOption = sLine[2].Equals("(null)") ? 0 : Convert.ToInt32(sLine[2]);
                                    Global.g_JobData.bgaData[i].LSTolerance = sLine[3].Equals("(null)") ? 0 : Convert.ToInt32(sLine[3]);
                                    Global.g_JobData.bgaData[i].Deleted = sLine[4];
                                    // The missing-ball flag decides whether the map is packed into
                                    // BallArray for matching picks.
                                    Global.g_JobData.bgaData[i].MissingBall = sLine[5].ToUpper().Equals(Boolean.TrueString.ToUpper()) ? true : false;

                                    sLine = ReadOneLine(FileStream);

                                    // The fifth line holds the bracket, times, tolerance,
                                    // subsection key and auto-teach values.
                                    Global.g_JobData.bgaData[i].CameraBracket = sLine[0];
                                    Global.g_JobData.bgaData[i].BlowTime = sLine[1].Trim().Equals("(null)") ? 20 : Convert.ToInt32(sLine[1]);
                                    Global.g_JobData.bgaData[i].PickTime = sLine[2].Trim().Equals("(null)") ? 20 : Convert.ToInt32(sLine[2]);
                                    Global.g_JobData.bgaData[i].PlaceTime = sLine[3].Trim().Equals("(null)") ? 20 : Convert.ToInt32(sLine[3]);
                                    Global.g_JobData.bgaData[i].SizeTolerance = sLine[4].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[4]);
                                    Global.g_JobData.bgaData[i].SUBSECTION_KEY = sLine[5];

                                    // As in CCS, the auto-teach values stay on the package record.
                                    Global.g_JobData.bgaData[i].AutoTeach = sLine[6].Trim().ToUpper().Equals(Boolean.TrueString.ToUpper()) ? true : false;
                                    Global.g_JobData.bgaData[i].AutoTeachOffsetX = Convert.ToSingle(sLine[7]);
                                    Global.g_JobData.bgaData[i].AutoTeachOffsetY = Convert.ToSingle(sLine[8]);
                                    Global.g_JobData.bgaData[i].HoleSize = Convert.ToSingle(sLine[9]);


                                    // The list is cleared here as well as after the record, so
                                    // each package starts with an empty map.
                                    TempMBArray.Clear();
                                    Global.g_JobData.bgaData[i].arMissingBall.Clear();
                                    // The missing-ball map has one text row per ball row, with one
                                    // character per column, where '1' means a ball is missing.
                                    for (int j = 0; j < Global.g_JobData.bgaData[i].BallNoY; j++)
                                    {
                                        // Only the first token of each map line is kept, so a row
                                        // must be one unbroken string such as "0010110".
                                        sLine = ReadOneLine(FileStream);
                                        TempMBArray.Add(sLine[0]);
                                        Global.g_JobData.bgaData[i].arMissingBall.Add(sLine[0]);
                                    }

                                    // MissingBallsInfo is the map rows joined by "\n", with no
                                    // trailing separator.
                                    Global.g_JobData.bgaData[i].MissingBallsInfo = String.Empty;
                                    // Rows "010" and "111" give "010\n111".
                                    for (int j = 0; j < Global.g_JobData.bgaData[i].arMissingBall.Count; j++)
                                    {
                                        if (j == Global.g_JobData.bgaData[i].arMissingBall.Count - 1)
                                        {
                                            Global.g_JobData.bgaData[i].MissingBallsInfo += Global.g_JobData.bgaData[i].arMissingBall[j].ToString();
                                            break;
                                        }
                                        Global.g_JobData.bgaData[i].MissingBallsInfo += Global.g_JobData.bgaData[i].arMissingBall[j].ToString() + "\n";
                                    }
                                    
                                    // RI - ROW LOWER TO UPPER
                                    // CI - COLUMN RIGHT TO LEFT
                                    for (int j = 0; j < Global.g_JobData.options.PickNo; j++)
                                    {
                                        if (Global.g_JobData.bgaData[i].PackageName.ToUpper() == Global.g_JobData.pickData[j].PackageName.ToUpper())
                                        {
                                            // As in the other package sections, CompType becomes
                                            // CompDBNo divided by 1000.
                                            Global.g_JobData.pickData[j].CompType = Global.g_JobData.pickData[j].CompDBNo / 1000;

                                            int k;
                                            
                                            for (k = 0; k < Define.LeadType.Length; k++)
                                            {
                                                if (Global.g_JobData.bgaData[i].LeadType == Define.LeadType[k])
                                                {
                                                    Global.g_JobData.pickData[j].LeadType = k;
                                                    break;
                                                }
                                            }

                                            if (k == 3)
                                            {
                                                Global.g_JobData.pickData[j].LeadType = 0;
                                            }

                                            Common cm = new Common();
                                            // The nozzle text is converted to an index as in CCS.
                                            Global.g_JobData.pickData[j].NozzleID = cm.GetNozzTypeIndex(Global.g_JobData.bgaData[i].NozzleID, 1);
                                            // The pick record's lead fields are reused for ball
                                            // data: ball counts and grid type in the lead counts,
                                            // pitches and tolerances in the lead geometry arrays.
                                            // The foot lengths are zeroed.
                                            Global.g_JobData.pickData[j].LLead = Global.g_JobData.bgaData[i].BallNoX;
                                            Global.g_JobData.pickData[j].RLead = Global.g_JobData.bgaData[i].BallNoY;
                                            Global.g_JobData.pickData[j].ULead = Global.g_JobData.bgaData[i].GridType;

                                            // DLead carries the missing-ball flag as 1 or 0, and
                                            // the bit packing below keys on it.
                                            if (Global.g_JobData.bgaData[i].MissingBall == false)
                                            {
                                                Global.g_JobData.pickData[j].DLead = 0;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].DLead = 1;
                                            }
                                            // leadLength holds pitch X, pitch Y, ball height and
                                            // radius, in that order.
                                            Global.g_JobData.pickData[j].leadLength[0] = Global.g_JobData.bgaData[i].BallPitchX;
                                            Global.g_JobData.pickData[j].leadLength[1] = Global.g_JobData.bgaData[i].BallPitchY;
                                            Global.g_JobData.pickData[j].leadLength[2] = Global.g_JobData.bgaData[i].BallHeight;
                                            Global.g_JobData.pickData[j].leadLength[3] = Global.g_JobData.bgaData[i].BallRadius;
                                            Global.g_JobData.pickData[j].leadWidth[0] = Global.g_JobData.bgaData[i].BallXTolerance;
                                            Global.g_JobData.pickData[j].leadWidth[1] = Global.g_JobData.bgaData[i].BallYTolerance;
                                            Global.g_JobData.pickData[j].leadWidth[2] = Global.g_JobData.bgaData[i].GridLocX;
                                            Global.g_JobData.pickData[j].leadWidth[3] = Global.g_JobData.bgaData[i].GridLocY;
                                            // leadPitch holds the grid angle, X tolerance, Y
                                            // tolerance and angle tolerance, in that order.
                                            Global.g_JobData.pickData[j].leadPitch[0] = Global.g_JobData.bgaData[i].GridAngle;
                                            Global.g_JobData.pickData[j].leadPitch[1] = Global.g_JobData.bgaData[i].GridLocXTolerance;
                                            Global.g_JobData.pickData[j].leadPitch[2] = Global.g_JobData.bgaData[i].GridLocYTolerance;
                                            Global.g_JobData.pickData[j].leadPitch[3] = Global.g_JobData.bgaData[i].GridAngleTolerance;
                                            // Foot lengths have no ball equivalent and are set to
                                            // 0.
                                            Global.g_JobData.pickData[j].footLength[0] = 0;
                                            Global.g_JobData.pickData[j].footLength[1] = 0;
                                            Global.g_JobData.pickData[j].footLength[2] = 0;
                                            Global.g_JobData.pickData[j].footLength[3] = 0;
                                            Global.g_JobData.pickData[j].Polarity = cm.GetPolarityIndex(Global.g_JobData.bgaData[i].Polarity);
                                            Global.g_JobData.pickData[j].lighting[0] = Global.g_JobData.bgaData[i].LightDown;
                                            Global.g_JobData.pickData[j].lighting[1] = Global.g_JobData.bgaData[i].LightSide;

                                            if (Global.g_JobData.bgaData[i].XY_Speed != "(null)" && Global.g_JobData.bgaData[i].XY_Speed != "")
                                            {
                                                Global.g_JobData.pickData[j].PackageXYSpeed = Global.g_JobData.bgaData[i].XY_Speed;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].PackageXYSpeed = "(null)";
                                            }

                                            if (Global.g_JobData.bgaData[i].Z_Speed != "(null)" && Global.g_JobData.bgaData[i].Z_Speed != "")
                                            {
                                                Global.g_JobData.pickData[j].PackageZSpeed = Global.g_JobData.bgaData[i].Z_Speed;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].PackageZSpeed = "(null)";
                                            }

                                            Global.g_JobData.pickData[j].Z_Force = Global.g_JobData.bgaData[i].Z_Force;
                                            if (Global.g_JobData.bgaData[i].CameraBracket.ToUpper() == "UP")
                                            {
                                                Global.g_JobData.pickData[j].CameraBracket = 1;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].CameraBracket = 0;
                                            }

                                            Global.g_JobData.pickData[j].PackageBlowTime = Global.g_JobData.bgaData[i].BlowTime;
                                            Global.g_JobData.pickData[j].PackagePickTime = Global.g_JobData.bgaData[i].PickTime;
                                            Global.g_JobData.pickData[j].PackagePlaceTime = Global.g_JobData.bgaData[i].PlaceTime;
                                            Global.g_JobData.pickData[j].SizeTolerance = Global.g_JobData.bgaData[i].SizeTolerance;
                                            Global.g_JobData.pickData[j].VisionOption = Global.g_JobData.bgaData[i].VisionOption;
                                            Global.g_JobData.pickData[j].LSTolerance = Global.g_JobData.bgaData[i].LSTolerance;

                                            int NORound = 0;
                                            int LSRound = 0;
                                            int LRound = 0;
                                            int WRound = 0;
                                            int PRound = 0;

                                            NORound = Global.g_JobData.pickData[j].VisionOption % 10;
                                            LSRound = Global.g_JobData.pickData[j].VisionOption % 100 / 10;
                                            LRound = Global.g_JobData.pickData[j].VisionOption % 1000 / 100;
                                            WRound = Global.g_JobData.pickData[j].VisionOption % 10000 / 1000;
                                            PRound = Global.g_JobData.pickData[j].VisionOption / 10000;

                                            // BGA packs RecogOption with the general formula for
                                            // every family.
                                            Global.g_JobData.pickData[j].RecogOption = Global.g_JobData.pickData[j].SizeTolerance * 10000000 + WRound * 1000000 + LRound * 100000 + LSRound * 10000 + NORound * 1000 + Global.g_JobData.pickData[j].LSTolerance;

                                            //Data Change : BGA BallNoOdd ( "number row" / 2 ) +1
                                            if (Global.g_JobData.pickData[j].ULead != 1)
                                            {
                                                // Unless the grid type is 1, LLead becomes half the
                                                // column count, rounded up: 7 gives 4, and 8 gives
                                                // 4.
                                                if ((Global.g_JobData.pickData[j].LLead % 2) == 1)
                                                {
                                                    Global.g_JobData.pickData[j].LLead = Global.g_JobData.pickData[j].LLead / 2 + 1;
                                                }
                                                else
                                                {
                                                    Global.g_JobData.pickData[j].LLead = Global.g_JobData.pickData[j].LLead / 2;
                                                }
                                            }

                                            if (Global.g_JobData.bgaData[i].PackageType != "" && Global.g_JobData.bgaData[i].PackageType != "(null)")
                                            {
                                                Global.g_JobData.pickData[j].PackageType = Global.g_JobData.bgaData[i].PackageType;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].PackageType = "(null)";
                                            }

                                            if (Global.g_JobData.bgaData[i].Comment != "" && Global.g_JobData.bgaData[i].Comment != "(null)")
                                            {
                                                Global.g_JobData.pickData[j].PackageComment = Global.g_JobData.bgaData[i].Comment;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].PackageComment = "(null)";
                                            }

                                            Global.g_JobData.pickData[j].PackagePushCount = Global.g_JobData.bgaData[i].PushCount;
                                            Global.g_JobData.pickData[j].PackageTraining = Global.g_JobData.bgaData[i].Training;

                                            if (Global.g_JobData.bgaData[i].CameraType != "" && Global.g_JobData.bgaData[i].CameraType != "(null)")
                                            {
                                                Global.g_JobData.pickData[j].CameraName = Global.g_JobData.bgaData[i].CameraType;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].CameraName = "General";
                                            }

                                            if (Global.g_JobData.bgaData[i].Deleted != "" && Global.g_JobData.bgaData[i].Deleted != "(null)")
                                            {
                                                Global.g_JobData.pickData[j].Deleted = Global.g_JobData.bgaData[i].Deleted;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].Deleted = "010";
                                            }

                                            // MissingBall on the pick mirrors the package flag.
                                            if (Global.g_JobData.bgaData[i].MissingBall == true)
                                            {
                                                Global.g_JobData.pickData[j].MissingBall = true;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].MissingBall = false;
                                            }

                                            // The missing-ball map is packed into BallArray words
                                            // with one bit per column, where a '1' sets the bit.
                                            if (Global.g_JobData.pickData[j].DLead == 1)
                                            {
                                                // With the flag set but BallNoY 0, the index on the
                                                // next line throws and the load fails.
                                                int iRowCnt = TempMBArray.Count;
                                                // The column count comes from the first row. A
                                                // shorter later row throws IndexOutOfRangeException
                                                // when its characters are read.
                                                int iColCnt = TempMBArray[0].ToString().Length;

                                                // For large maps, the bits of all rows run on as one
                                                // stream, 32 bits per word.
                                                if (iColCnt > 40 || iRowCnt > 40)
                                                {
                                                    int K = 0;
                                                    int iCnt = 0;

                                                    // Bits run on across rows without padding, so row 1
                                                    // starts right after row 0's last column, possibly
                                                    // in the middle of a word.
                                                    for (int I = 0; I < iRowCnt; I++)
                                                    {
                                                        string tmpData = TempMBArray[I].ToString();
                                                        for (int J = 0; J < iColCnt; J++)
                                                        {
                                                            // K counts the bits in the current word, and at 32
                                                            // the next BallArray entry begins. A 50 by 50 map
                                                            // has 2500 bits: 78 full words, then 4 bits in word
                                                            // 78. BallArray needs 79 entries for that map.
                                                            if (K == 32)
                                                            {
                                                                K = 0;
                                                                iCnt++;
                                                            }

                                                            // Shifting before adding puts the earliest column in
                                                            // the highest bit once the word is full.
                                                            Global.g_JobData.pickData[j].BallArray[iCnt] = Global.g_JobData.pickData[j].BallArray[iCnt] << 1;

                                                            if (tmpData[J] == '1')
                                                            {
                                                                Global.g_JobData.pickData[j].BallArray[iCnt]++;
                                                            }

                                                            K++;

                                                        }
                                                    }

                                                    // The last word is shifted on by the bits it
                                                    // still lacks, so its first bit is the high bit.
                                                    for (; K < 32; K++)
                                                    {
                                                        Global.g_JobData.pickData[j].BallArray[iCnt] = Global.g_JobData.pickData[j].BallArray[iCnt] << 1;
                                                    }

                                                }
                                                else
                                                {
                                                    // iCount is the number of columns that fit in the
                                                    // row's own word, at most 32.
                                                    int iCount = 0;
                                                    // For smaller maps, each row fills its own word,
                                                    // with its first 32 columns shifted left so the
                                                    // first column lands in the high bits.
                                                    if (iColCnt > 32)
                                                    {
                                                        iCount = 32;
                                                    }
                                                    else
                                                    {
                                                        iCount = iColCnt;
                                                    }

                                                    for (int I = 0; I < iRowCnt; I++)
                                                    {
                                                        string tmpData = TempMBArray[I].ToString();
                                                        for (int J = 0; J < iCount; J++)
                                                        {
                                                            Global.g_JobData.pickData[j].BallArray[I] = Global.g_JobData.pickData[j].BallArray[I] << 1;

                                                            if (tmpData[J] == '1')
                                                            {
                                                                Global.g_JobData.pickData[j].BallArray[I]++;
                                                            }
                                                        }

                                                        // This loop runs 32 - iCount times. A 10-column row
                                                        // is shifted 22 more times, which leaves column 0 at
                                                        // bit 31.
                                                        for (int J = iCount + 1; J <= 32; J++)
                                                        {
                                                            Global.g_JobData.pickData[j].BallArray[I] = Global.g_JobData.pickData[j].BallArray[I] << 1;
                                                        }
                                                    }
                                                    
                                                    // Columns past 32 are packed eight per byte, four
                                                    // rows per word, into entries from index 40 onward.
                                                    if (iColCnt > 32)
                                                    {
                                                        int K = 0;
                                                        // L counts the columns past 32, at most 8 here,
                                                        // because this branch has at most 40 columns.
                                                        int L = iColCnt - 32;
                                                        string tmpData;
                                                        // ballblockarray holds one byte per row of the
                                                        // current group of four, and each entry is reset to
                                                        // 0 at the start of every group.
                                                        short[] ballblockarray = new short[4];

                                                        for (int I = 0; I < iRowCnt; I += 4)
                                                        {
                                                            ballblockarray[0] = 0;
                                                            ballblockarray[1] = 0;
                                                            ballblockarray[2] = 0;
                                                            ballblockarray[3] = 0;

                                                            // K is the overflow word for this group: rows 0 to 3
                                                            // go to BallArray[40], rows 4 to 7 to [41], and so
                                                            // on up to [49] for rows 36 to 39.
                                                            K = I / 4;
                                                            if (I >= iRowCnt)
                                                            {
                                                                break;
                                                            }

                                                            // Insert places the overflow bits after the first
                                                            // character of "00000000", so J from 1 to 8 reads
                                                            // them first and then zeros. With L 3 and bits
                                                            // "101", the byte is 10100000 binary, which is 160.
                                                            tmpData = "00000000";
                                                            tmpData = tmpData.Insert(1, TempMBArray[I].ToString().Substring(32, L));

                                                            for (int J = 1; J <= 8; J++)
                                                            {
                                                                ballblockarray[0] = (short)(ballblockarray[0] << 1);

                                                                if (tmpData.Substring(J, 1) == "1")
                                                                {
                                                                    ballblockarray[0]++;
                                                                }
                                                            }

                                                            // For a row count that is not a multiple of four, a
                                                            // break leaves the loop before the group word is
                                                            // written. The unused entries stay 0.
                                                            if (I + 1 >= iRowCnt)
                                                            {
                                                                break;
                                                            }

                                                            tmpData = "00000000";
                                                            tmpData = tmpData.Insert(1, TempMBArray[I + 1].ToString().Substring(32, L));

                                                            for (int J = 1; J <= 8; J++)
                                                            {
                                                                ballblockarray[1] = (short)(ballblockarray[1] << 1);

                                                                if (tmpData.Substring(J, 1) == "1")
                                                                {
                                                                    ballblockarray[1]++;
                                                                }
                                                            }

                                                            if (I + 2 >= iRowCnt)
                                                            {
                                                                break;
                                                            }

                                                            tmpData = "00000000";
                                                            tmpData = tmpData.Insert(1, TempMBArray[I + 2].ToString().Substring(32, L));

                                                            for (int J = 1; J <= 8; J++)
                                                            {
                                                                ballblockarray[2] = (short)(ballblockarray[2] << 1);

                                                                if (tmpData.Substring(J, 1) == "1")
                                                                {
                                                                    ballblockarray[2]++;
                                                                }
                                                            }

                                                            if (I + 3 >= iRowCnt)
                                                            {
                                                                break;
                                                            }

                                                            tmpData = "00000000";
                                                            tmpData = tmpData.Insert(1, TempMBArray[I + 3].ToString().Substring(32, L));

                                                            for (int J = 1; J <= 8; J++)
                                                            {
                                                                ballblockarray[3] = (short)(ballblockarray[3] << 1);

                                                                if (tmpData.Substring(J, 1) == "1")
                                                                {
                                                                    ballblockarray[3]++;
                                                                }
                                                            }

                                                            // This word holds four rows' overflow columns, one
                                                            // byte per row, built with MAKEWORD and MAKELONG.
                                                            Global.g_JobData.pickData[j].BallArray[40 + K] = MAKELONG(MAKEWORD((byte)ballblockarray[0], (byte)ballblockarray[1]), MAKEWORD((byte)ballblockarray[2], (byte)ballblockarray[3]));
                                                        }
                                                        // After the loop, this stores the group the loop was
                                                        // on when it stopped. That covers a last group of
                                                        // one to three rows that left through a break. K
                                                        // below 10 keeps the index within entries 40 to 49.
                                                        if (K < 10)
                                                        {
                                                            Global.g_JobData.pickData[j].BallArray[40 + K] = MAKELONG(MAKEWORD((byte)ballblockarray[0], (byte)ballblockarray[1]), MAKEWORD((byte)ballblockarray[2], (byte)ballblockarray[3]));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // The list is emptied so the next package starts with no rows.
                                    TempMBArray.Clear();
                                    // This reads the next package's header, which the index test
                                    // at the top of the loop then checks.
                                    sLine = ReadOneLine(FileStream);
                                }
                                break;

                            case FilterIndex.CNN:
                                // CNN uses the same four-line layout and pick copy as SCS,
                                // including the single RecogOption formula.
                                for (int i = 0; i < Global.g_JobData.dbinfoData.cnnNo; i++)
                                {
                                    Global.g_JobData.cnnData[i].Index = Convert.ToInt32(sLine[0]);
                                    // DBNo is stored as written, with no prefix swap.
                                    Global.g_JobData.cnnData[i].DBNo = sLine[1];
                                    Global.g_JobData.cnnData[i].PackageName = sLine[2].ToUpper().Replace("~", " ");
                                    Global.g_JobData.cnnData[i].PackageType = sLine[3];

                                    for (int j = 4; j < sLine.Length; j++)
                                    {
                                        if (sLine[j] == null)
                                        {
                                            break;
                                        }

                                        Global.g_JobData.cnnData[i].Comment = Global.g_JobData.cnnData[i].Comment + sLine[j] + " ";
                                    }
                                    Global.g_JobData.cnnData[i].Comment = Global.g_JobData.cnnData[i].Comment.Trim();
                                    // The second line holds size, nozzle, lead counts and lead
                                    // lengths.
                                    sLine = ReadOneLine(FileStream);

                                    Global.g_JobData.cnnData[i].LeadType = sLine[0];
                                    Global.g_JobData.cnnData[i].CLength = Convert.ToSingle(sLine[1]);
                                    Global.g_JobData.cnnData[i].Width = Convert.ToSingle(sLine[2]);
                                    Global.g_JobData.cnnData[i].Height = Convert.ToSingle(sLine[3]);
                                    Global.g_JobData.cnnData[i].NozzleID = sLine[4];

                                    Global.g_JobData.cnnData[i].NoLeftLead = sLine[5].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[5]);
                                    Global.g_JobData.cnnData[i].NoRightLead = sLine[6].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[6]);
                                    Global.g_JobData.cnnData[i].NoUpLead = sLine[7].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[7]);
                                    Global.g_JobData.cnnData[i].NoDownLead = sLine[8].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[8]);

                                    Global.g_JobData.cnnData[i].LLeadLeng = sLine[9].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[9]);
                                    Global.g_JobData.cnnData[i].RLeadLeng = sLine[10].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[10]);
                                    Global.g_JobData.cnnData[i].ULeadLeng = sLine[11].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[11]);
                                    Global.g_JobData.cnnData[i].DLeadLeng = sLine[12].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[12]);
                                    sLine = ReadOneLine(FileStream);

                                    Global.g_JobData.cnnData[i].LLeadWid = sLine[0].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[0]);
                                    Global.g_JobData.cnnData[i].RLeadWid = sLine[1].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[1]);
                                    Global.g_JobData.cnnData[i].ULeadWid = sLine[2].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[2]);
                                    Global.g_JobData.cnnData[i].DLeadWid = sLine[3].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[3]);
                                    Global.g_JobData.cnnData[i].LLeadPitch = sLine[4].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[4]);
                                    Global.g_JobData.cnnData[i].RLeadPitch = sLine[5].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[5]);
                                    Global.g_JobData.cnnData[i].ULeadPitch = sLine[6].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[6]);
                                    Global.g_JobData.cnnData[i].DLeadPitch = sLine[7].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[7]);
                                    Global.g_JobData.cnnData[i].LLeadFootLeng = sLine[8].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[8]);
                                    Global.g_JobData.cnnData[i].RLeadFootLeng = sLine[9].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[9]);
                                    Global.g_JobData.cnnData[i].ULeadFootLeng = sLine[10].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[10]);
                                    Global.g_JobData.cnnData[i].DLeadFootLeng = sLine[11].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[11]);

                                    Global.g_JobData.cnnData[i].Polarity = sLine[12];
                                    Global.g_JobData.cnnData[i].LightDown = sLine[13].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[13]);
                                    Global.g_JobData.cnnData[i].LightSide = sLine[14].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[14]);
                                    Global.g_JobData.cnnData[i].XY_Speed = sLine[15];
                                    Global.g_JobData.cnnData[i].Z_Speed = sLine[16];

                                    sLine = ReadOneLine(FileStream);

                                    // Z_Force must be numeric here.
                                    Global.g_JobData.cnnData[i].Z_Force = Convert.ToSingle(sLine[0]);
                                    Global.g_JobData.cnnData[i].FeederType = sLine[1];
                                    Global.g_JobData.cnnData[i].ReelType = sLine[2];
                                    Global.g_JobData.cnnData[i].PushCount = sLine[3].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[3]);
                                    Global.g_JobData.cnnData[i].Image = sLine[4];


                                    // Training is compared without trimming.
                                    Global.g_JobData.cnnData[i].Training = sLine[5].ToUpper().Equals(Boolean.TrueString.ToUpper()) ? true : false;
                                    Global.g_JobData.cnnData[i].CameraType = sLine[6];
                                    Global.g_JobData.cnnData[i].VisionOption = sLine[7].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[7]);
                                    Global.g_JobData.cnnData[i].LSTolerance = sLine[8].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[8]);
                                    Global.g_JobData.cnnData[i].Deleted = sLine[9];
                                    Global.g_JobData.cnnData[i].CameraBracket = sLine[10];

                                    Global.g_JobData.cnnData[i].BlowTime = sLine[11].Trim().Equals("(null)") ? 20 : Convert.ToInt32(sLine[11]);
                                    Global.g_JobData.cnnData[i].PickTime = sLine[12].Trim().Equals("(null)") ? 20 : Convert.ToInt32(sLine[12]);
                                    Global.g_JobData.cnnData[i].PlaceTime = sLine[13].Trim().Equals("(null)") ? 20 : Convert.ToInt32(sLine[13]);
                                    Global.g_JobData.cnnData[i].SizeTolerance = sLine[14].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[14]);
                                    Global.g_JobData.cnnData[i].SUBSECTION_KEY = sLine[15];

                                    Global.g_JobData.cnnData[i].AutoTeach = sLine[16].Trim().ToUpper().Equals(Boolean.TrueString.ToUpper()) ? true : false;
                                    Global.g_JobData.cnnData[i].AutoTeachOffsetX = Convert.ToSingle(sLine[17]);
                                    Global.g_JobData.cnnData[i].AutoTeachOffsetY = Convert.ToSingle(sLine[18]);
                                    Global.g_JobData.cnnData[i].HoleSize = Convert.ToSingle(sLine[19]);

                                    for (int j = 0; j < Global.g_JobData.options.PickNo; j++)
                                    {
                                        // The last matching CNN row wins for each pick, as in the
                                        // other package sections.
                                        if (Global.g_JobData.cnnData[i].PackageName.ToUpper() == Global.g_JobData.pickData[j].PackageName.ToUpper())
                                        {
                                            Global.g_JobData.pickData[j].CompType = Global.g_JobData.pickData[j].CompDBNo / 1000;

                                            int k = 0;
                                            for (k = 0; k < Define.LeadType.Length; k++)
                                            {
                                                if (Global.g_JobData.cnnData[i].LeadType == Define.LeadType[k])
                                                {
                                                    Global.g_JobData.pickData[j].LeadType = k;
                                                    break;
                                                }
                                            }

                                            if (k == 3)
                                            {
                                                Global.g_JobData.pickData[j].LeadType = 0;
                                            }

                                            Common cm = new Common();
                                            Global.g_JobData.pickData[j].NozzleID = cm.GetNozzTypeIndex(Global.g_JobData.cnnData[i].NozzleID, 1);
                                            Global.g_JobData.pickData[j].LLead = Global.g_JobData.cnnData[i].NoLeftLead;
                                            Global.g_JobData.pickData[j].RLead = Global.g_JobData.cnnData[i].NoRightLead;
                                            Global.g_JobData.pickData[j].ULead = Global.g_JobData.cnnData[i].NoUpLead;
                                            Global.g_JobData.pickData[j].DLead = Global.g_JobData.cnnData[i].NoDownLead;
                                            Global.g_JobData.pickData[j].leadLength[0] = Global.g_JobData.cnnData[i].LLeadLeng;
                                            Global.g_JobData.pickData[j].leadLength[1] = Global.g_JobData.cnnData[i].RLeadLeng;
                                            Global.g_JobData.pickData[j].leadLength[2] = Global.g_JobData.cnnData[i].ULeadLeng;
                                            Global.g_JobData.pickData[j].leadLength[3] = Global.g_JobData.cnnData[i].DLeadLeng;
                                            Global.g_JobData.pickData[j].leadWidth[0] = Global.g_JobData.cnnData[i].LLeadWid;
                                            Global.g_JobData.pickData[j].leadWidth[1] = Global.g_JobData.cnnData[i].RLeadWid;
                                            Global.g_JobData.pickData[j].leadWidth[2] = Global.g_JobData.cnnData[i].ULeadWid;
                                            Global.g_JobData.pickData[j].leadWidth[3] = Global.g_JobData.cnnData[i].DLeadWid;
                                            Global.g_JobData.pickData[j].leadPitch[0] = Global.g_JobData.cnnData[i].LLeadPitch;
                                            Global.g_JobData.pickData[j].leadPitch[1] = Global.g_JobData.cnnData[i].RLeadPitch;
                                            Global.g_JobData.pickData[j].leadPitch[2] = Global.g_JobData.cnnData[i].ULeadPitch;
                                            Global.g_JobData.pickData[j].leadPitch[3] = Global.g_JobData.cnnData[i].DLeadPitch;
                                            Global.g_JobData.pickData[j].footLength[0] = Global.g_JobData.cnnData[i].LLeadFootLeng;
                                            Global.g_JobData.pickData[j].footLength[1] = Global.g_JobData.cnnData[i].RLeadFootLeng;
                                            Global.g_JobData.pickData[j].footLength[2] = Global.g_JobData.cnnData[i].ULeadFootLeng;
                                            Global.g_JobData.pickData[j].footLength[3] = Global.g_JobData.cnnData[i].DLeadFootLeng;
                                            Global.g_JobData.pickData[j].Polarity = cm.GetPolarityIndex(Global.g_JobData.cnnData[i].Polarity);
                                            Global.g_JobData.pickData[j].lighting[0] = Global.g_JobData.cnnData[i].LightDown;
                                            Global.g_JobData.pickData[j].lighting[1] = Global.g_JobData.cnnData[i].LightSide;

                                            if (Global.g_JobData.cnnData[i].XY_Speed != "(null)" && Global.g_JobData.cnnData[i].XY_Speed != "")
                                            {
                                                Global.g_JobData.pickData[j].PackageXYSpeed = Global.g_JobData.cnnData[i].XY_Speed;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].PackageXYSpeed = "(null)";
                                            }

                                            if (Global.g_JobData.cnnData[i].Z_Speed != "(null)" && Global.g_JobData.cnnData[i].Z_Speed != "")
                                            {
                                                Global.g_JobData.pickData[j].PackageZSpeed = Global.g_JobData.cnnData[i].Z_Speed;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].PackageZSpeed = "(null)";
                                            }

                                            Global.g_JobData.pickData[j].Z_Force = Global.g_JobData.cnnData[i].Z_Force;

                                            if (Global.g_JobData.cnnData[i].CameraBracket.ToUpper() == "UP")
                                            {
                                                Global.g_JobData.pickData[j].CameraBracket = 1;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].CameraBracket = 0;
                                            }

                                            Global.g_JobData.pickData[j].PackageBlowTime = Global.g_JobData.cnnData[i].BlowTime;
                                            Global.g_JobData.pickData[j].PackagePickTime = Global.g_JobData.cnnData[i].PickTime;
                                            Global.g_JobData.pickData[j].PackagePlaceTime = Global.g_JobData.cnnData[i].PlaceTime;
                                            Global.g_JobData.pickData[j].SizeTolerance = Global.g_JobData.cnnData[i].SizeTolerance;
                                            Global.g_JobData.pickData[j].VisionOption = Global.g_JobData.cnnData[i].VisionOption;
                                            Global.g_JobData.pickData[j].LSTolerance = Global.g_JobData.cnnData[i].LSTolerance;

                                            int NORound = 0;
                                            int LSRound = 0;
                                            int LRound = 0;
                                            int WRound = 0;
                                            int PRound = 0;

                                            NORound = Global.g_JobData.pickData[j].VisionOption % 10;
                                            LSRound = Global.g_JobData.pickData[j].VisionOption % 100 / 10;
                                            LRound = Global.g_JobData.pickData[j].VisionOption % 1000 / 100;
                                            WRound = Global.g_JobData.pickData[j].VisionOption % 10000 / 1000;
                                            PRound = Global.g_JobData.pickData[j].VisionOption / 10000;

                                            // SizeTolerance 1, W 2, L 3, LS 4, NO 5 and
                                            // LSTolerance 6 give 12345006.
                                            Global.g_JobData.pickData[j].RecogOption = Global.g_JobData.pickData[j].SizeTolerance * 10000000 + WRound * 1000000 + LRound * 100000 + LSRound * 10000 + NORound * 1000 + Global.g_JobData.pickData[j].LSTolerance;

                                            if (Global.g_JobData.cnnData[i].PackageType != "" && Global.g_JobData.cnnData[i].PackageType != "(null)")
                                            {
                                                Global.g_JobData.pickData[j].PackageType = Global.g_JobData.cnnData[i].PackageType;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].PackageType = "(null)";
                                            }

                                            if (Global.g_JobData.cnnData[i].Comment != "" && Global.g_JobData.cnnData[i].Comment != "(null)")
                                            {
                                                Global.g_JobData.pickData[j].PackageComment = Global.g_JobData.cnnData[i].Comment;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].PackageComment = "(null)";
                                            }

                                            Global.g_JobData.pickData[j].PackagePushCount = Global.g_JobData.cnnData[i].PushCount;
                                            Global.g_JobData.pickData[j].PackageTraining = Global.g_JobData.cnnData[i].Training;

                                            if (Global.g_JobData.cnnData[i].CameraType != "" && Global.g_JobData.cnnData[i].CameraType != "(null)")
                                            {
                                                Global.g_JobData.pickData[j].CameraName = Global.g_JobData.cnnData[i].CameraType;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].CameraName = "General";
                                            }

                                            if (Global.g_JobData.cnnData[i].Deleted != "" && Global.g_JobData.cnnData[i].Deleted != "(null)")
                                            {
                                                Global.g_JobData.pickData[j].Deleted = Global.g_JobData.cnnData[i].Deleted;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].Deleted = "010";
                                            }
                                        }
                                    }

                                    // This reads the next package's header or the end tag.
                                    sLine = ReadOneLine(FileStream);
                                }
                                break;

                            case FilterIndex.ODD:
                                // Each odd-shaped package takes ten lines: a header, a size line,
                                // two lines for each of the four sides, and a settings line.
                                for (int i = 0; i < Global.g_JobData.dbinfoData.oddNo; i++)
                                {
                                    // The header line holds index, database number, package name,
                                    // type and comment, as in the other package sections.
                                    Global.g_JobData.oddData[i].Index = Convert.ToInt32(sLine[0]);
                                    Global.g_JobData.oddData[i].DBNo = sLine[1];
                                    Global.g_JobData.oddData[i].PackageName = sLine[2].ToUpper().Replace("~", " ");
                                    Global.g_JobData.oddData[i].PackageType = sLine[3];

                                    for (int j = 4; j < sLine.Length; j++)
                                    {
                                        if (sLine[j] == null)
                                        {
                                            break;
                                        }

                                        Global.g_JobData.oddData[i].Comment = Global.g_JobData.oddData[i].Comment + sLine[j] + " ";
                                    }
                                    Global.g_JobData.oddData[i].Comment = Global.g_JobData.oddData[i].Comment.Trim();
                                    sLine = ReadOneLine(FileStream);

                                    // The second line holds lead type, body size and nozzle only.
                                    Global.g_JobData.oddData[i].LeadType = sLine[0];
                                    Global.g_JobData.oddData[i].CLength = Convert.ToSingle(sLine[1]);
                                    Global.g_JobData.oddData[i].Width = Convert.ToSingle(sLine[2]);
                                    Global.g_JobData.oddData[i].Height = Convert.ToSingle(sLine[3]);
                                    Global.g_JobData.oddData[i].NozzleID = sLine[4];

                                    sLine = ReadOneLine(FileStream);

                                    // Each side spans two lines. The first holds the group count,
                                    // groups 1 and 2, and the pitch between them. The second holds
                                    // groups 3 and 4 and the pitch from group 3 to group 4.
                                    Global.g_JobData.oddData[i].LLeadGroups = Convert.ToInt32(sLine[0]);
                                    Global.g_JobData.oddData[i].LLeadNo1 = Convert.ToInt32(sLine[1]);
                                    Global.g_JobData.oddData[i].LLeadLeng1 = Convert.ToSingle(sLine[2]);
                                    Global.g_JobData.oddData[i].LLeadWid1 = Convert.ToSingle(sLine[3]);
                                    Global.g_JobData.oddData[i].LLeadPitch1 = Convert.ToSingle(sLine[4]);
                                    Global.g_JobData.oddData[i].LLeadFootLeng1 = Convert.ToSingle(sLine[5]);
                                    Global.g_JobData.oddData[i].LGroupPitch1_2 = Convert.ToSingle(sLine[6]);
                                    Global.g_JobData.oddData[i].LLeadNo2 = Convert.ToInt32(sLine[7]);
                                    Global.g_JobData.oddData[i].LLeadLeng2 = Convert.ToSingle(sLine[8]);
                                    Global.g_JobData.oddData[i].LLeadWid2 = Convert.ToSingle(sLine[9]);
                                    Global.g_JobData.oddData[i].LLeadPitch2 = Convert.ToSingle(sLine[10]);
                                    Global.g_JobData.oddData[i].LLeadFootLeng2 = Convert.ToSingle(sLine[11]);
                                    Global.g_JobData.oddData[i].LGroupPitch2_3 = Convert.ToSingle(sLine[12]);

                                    // The second line for the left side holds groups 3 and 4.
                                    sLine = ReadOneLine(FileStream);

                                    Global.g_JobData.oddData[i].LLeadNo3 = Convert.ToInt32(sLine[0]);
                                    Global.g_JobData.oddData[i].LLeadLeng3 = Convert.ToSingle(sLine[1]);
                                    Global.g_JobData.oddData[i].LLeadWid3 = Convert.ToSingle(sLine[2]);
                                    Global.g_JobData.oddData[i].LLeadPitch3 = Convert.ToSingle(sLine[3]);
                                    Global.g_JobData.oddData[i].LLeadFootLeng3 = Convert.ToSingle(sLine[4]);
                                    Global.g_JobData.oddData[i].LGroupPitch3_4 = Convert.ToSingle(sLine[5]);
                                    Global.g_JobData.oddData[i].LLeadNo4 = Convert.ToInt32(sLine[6]);
                                    Global.g_JobData.oddData[i].LLeadLeng4 = Convert.ToSingle(sLine[7]);
                                    Global.g_JobData.oddData[i].LLeadWid4 = Convert.ToSingle(sLine[8]);
                                    Global.g_JobData.oddData[i].LLeadPitch4 = Convert.ToSingle(sLine[9]);
                                    Global.g_JobData.oddData[i].LLeadFootLeng4 = Convert.ToSingle(sLine[10]);

                                    sLine = ReadOneLine(FileStream);

                                    // The right side follows with the same two-line layout.
                                    Global.g_JobData.oddData[i].RLeadGroups = Convert.ToInt32(sLine[0]);
                                    Global.g_JobData.oddData[i].RLeadNo1 = Convert.ToInt32(sLine[1]);
                                    Global.g_JobData.oddData[i].RLeadLeng1 = Convert.ToSingle(sLine[2]);
                                    Global.g_JobData.oddData[i].RLeadWid1 = Convert.ToSingle(sLine[3]);
                                    Global.g_JobData.oddData[i].RLeadPitch1 = Convert.ToSingle(sLine[4]);
                                    Global.g_JobData.oddData[i].RLeadFootLeng1 = Convert.ToSingle(sLine[5]);
                                    Global.g_JobData.oddData[i].RGroupPitch1_2 = Convert.ToSingle(sLine[6]);
                                    Global.g_JobData.oddData[i].RLeadNo2 = Convert.ToInt32(sLine[7]);
                                    Global.g_JobData.oddData[i].RLeadLeng2 = Convert.ToSingle(sLine[8]);
                                    Global.g_JobData.oddData[i].RLeadWid2 = Convert.ToSingle(sLine[9]);
                                    Global.g_JobData.oddData[i].RLeadPitch2 = Convert.ToSingle(sLine[10]);
                                    Global.g_JobData.oddData[i].RLeadFootLeng2 = Convert.ToSingle(sLine[11]);
                                    Global.g_JobData.oddData[i].RGroupPitch2_3 = Convert.ToSingle(sLine[12]);

                                    sLine = ReadOneLine(FileStream);

                                    Global.g_JobData.oddData[i].RLeadNo3 = Convert.ToInt32(sLine[0]);
                                    Global.g_JobData.oddData[i].RLeadLeng3 = Convert.ToSingle(sLine[1]);
                                    Global.g_JobData.oddData[i].RLeadWid3 = Convert.ToSingle(sLine[2]);
                                    Global.g_JobData.oddData[i].RLeadPitch3 = Convert.ToSingle(sLine[3]);
                                    Global.g_JobData.oddData[i].RLeadFootLeng3 = Convert.ToSingle(sLine[4]);
                                    Global.g_JobData.oddData[i].RGroupPitch3_4 = Convert.ToSingle(sLine[5]);
                                    Global.g_JobData.oddData[i].RLeadNo4 = Convert.ToInt32(sLine[6]);
                                    Global.g_JobData.oddData[i].RLeadLeng4 = Convert.ToSingle(sLine[7]);
                                    Global.g_JobData.oddData[i].RLeadWid4 = Convert.ToSingle(sLine[8]);
                                    Global.g_JobData.oddData[i].RLeadPitch4 = Convert.ToSingle(sLine[9]);
                                    Global.g_JobData.oddData[i].RLeadFootLeng4 = Convert.ToSingle(sLine[10]);

                                    sLine = ReadOneLine(FileStream);

                                    // The up side follows with the same two-line layout.
                                    Global.g_JobData.oddData[i].ULeadGroups = Convert.ToInt32(sLine[0]);
                                    Global.g_JobData.oddData[i].ULeadNo1 = Convert.ToInt32(sLine[1]);
                                    Global.g_JobData.oddData[i].ULeadLeng1 = Convert.ToSingle(sLine[2]);
                                    Global.g_JobData.oddData[i].ULeadWid1 = Convert.ToSingle(sLine[3]);
                                    Global.g_JobData.oddData[i].ULeadPitch1 = Convert.ToSingle(sLine[4]);
                                    Global.g_JobData.oddData[i].ULeadFootLeng1 = Convert.ToSingle(sLine[5]);
                                    Global.g_JobData.oddData[i].UGroupPitch1_2 = Convert.ToSingle(sLine[6]);
                                    Global.g_JobData.oddData[i].ULeadNo2 = Convert.ToInt32(sLine[7]);
                                    Global.g_JobData.oddData[i].ULeadLeng2 = Convert.ToSingle(sLine[8]);
                                    Global.g_JobData.oddData[i].ULeadWid2 = Convert.ToSingle(sLine[9]);
                                    Global.g_JobData.oddData[i].ULeadPitch2 = Convert.ToSingle(sLine[10]);
                                    Global.g_JobData.oddData[i].ULeadFootLeng2 = Convert.ToSingle(sLine[11]);
                                    Global.g_JobData.oddData[i].UGroupPitch2_3 = Convert.ToSingle(sLine[12]);

                                    sLine = ReadOneLine(FileStream);

                                    Global.g_JobData.oddData[i].ULeadNo3 = Convert.ToInt32(sLine[0]);
                                    Global.g_JobData.oddData[i].ULeadLeng3 = Convert.ToSingle(sLine[1]);
                                    Global.g_JobData.oddData[i].ULeadWid3 = Convert.ToSingle(sLine[2]);
                                    Global.g_JobData.oddData[i].ULeadPitch3 = Convert.ToSingle(sLine[3]);
                                    Global.g_JobData.oddData[i].ULeadFootLeng3 = Convert.ToSingle(sLine[4]);
                                    Global.g_JobData.oddData[i].UGroupPitch3_4 = Convert.ToSingle(sLine[5]);
                                    Global.g_JobData.oddData[i].ULeadNo4 = Convert.ToInt32(sLine[6]);
                                    Global.g_JobData.oddData[i].ULeadLeng4 = Convert.ToSingle(sLine[7]);
                                    Global.g_JobData.oddData[i].ULeadWid4 = Convert.ToSingle(sLine[8]);
                                    Global.g_JobData.oddData[i].ULeadPitch4 = Convert.ToSingle(sLine[9]);
                                    Global.g_JobData.oddData[i].ULeadFootLeng4 = Convert.ToSingle(sLine[10]);

                                    sLine = ReadOneLine(FileStream);

                                    // The down side follows with the same two-line layout.
                                    Global.g_JobData.oddData[i].DLeadGroups = Convert.ToInt32(sLine[0]);
                                    Global.g_JobData.oddData[i].DLeadNo1 = Convert.ToInt32(sLine[1]);
                                    Global.g_JobData.oddData[i].DLeadLeng1 = Convert.ToSingle(sLine[2]);
                                    Global.g_JobData.oddData[i].DLeadWid1 = Convert.ToSingle(sLine[3]);
                                    Global.g_JobData.oddData[i].DLeadPitch1 = Convert.ToSingle(sLine[4]);
                                    Global.g_JobData.oddData[i].DLeadFootLeng1 = Convert.ToSingle(sLine[5]);
                                    Global.g_JobData.oddData[i].DGroupPitch1_2 = Convert.ToSingle(sLine[6]);
                                    Global.g_JobData.oddData[i].DLeadNo2 = Convert.ToInt32(sLine[7]);
                                    Global.g_JobData.oddData[i].DLeadLeng2 = Convert.ToSingle(sLine[8]);
                                    Global.g_JobData.oddData[i].DLeadWid2 = Convert.ToSingle(sLine[9]);
                                    Global.g_JobData.oddData[i].DLeadPitch2 = Convert.ToSingle(sLine[10]);
                                    Global.g_JobData.oddData[i].DLeadFootLeng2 = Convert.ToSingle(sLine[11]);
                                    Global.g_JobData.oddData[i].DGroupPitch2_3 = Convert.ToSingle(sLine[12]);

                                    sLine = ReadOneLine(FileStream);

                                    Global.g_JobData.oddData[i].DLeadNo3 = Convert.ToInt32(sLine[0]);
                                    Global.g_JobData.oddData[i].DLeadLeng3 = Convert.ToSingle(sLine[1]);
                                    Global.g_JobData.oddData[i].DLeadWid3 = Convert.ToSingle(sLine[2]);
                                    Global.g_JobData.oddData[i].DLeadPitch3 = Convert.ToSingle(sLine[3]);
                                    Global.g_JobData.oddData[i].DLeadFootLeng3 = Convert.ToSingle(sLine[4]);
                                    Global.g_JobData.oddData[i].DGroupPitch3_4 = Convert.ToSingle(sLine[5]);
                                    Global.g_JobData.oddData[i].DLeadNo4 = Convert.ToInt32(sLine[6]);
                                    Global.g_JobData.oddData[i].DLeadLeng4 = Convert.ToSingle(sLine[7]);
                                    Global.g_JobData.oddData[i].DLeadWid4 = Convert.ToSingle(sLine[8]);
                                    Global.g_JobData.oddData[i].DLeadPitch4 = Convert.ToSingle(sLine[9]);
                                    Global.g_JobData.oddData[i].DLeadFootLeng4 = Convert.ToSingle(sLine[10]);

                                    // The tenth line holds polarity, lighting, speeds, force,
                                    // feeder text, vision settings, times and auto-teach values.
                                    sLine = ReadOneLine(FileStream);

                                    Global.g_JobData.oddData[i].Polarity = sLine[0];
                                    Global.g_JobData.oddData[i].LightDown = sLine[1].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[1]);
                                    Global.g_JobData.oddData[i].LightSide = sLine[2].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[2]);
                                    Global.g_JobData.oddData[i].XY_Speed = sLine[3];
                                    Global.g_JobData.oddData[i].Z_Speed = sLine[4];
                                    // Z_Force must be numeric here.
                                    Global.g_JobData.oddData[i].Z_Force = Convert.ToSingle(sLine[5]);
                                    Global.g_JobData.oddData[i].FeederType = sLine[6];
                                    Global.g_JobData.oddData[i].ReelType = sLine[7];
                                    Global.g_JobData.oddData[i].PushCount = sLine[8].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[8]);
                                    Global.g_JobData.oddData[i].Image = sLine[9];

                                    Global.g_JobData.oddData[i].Training = sLine[10].ToUpper().Equals(Boolean.TrueString.ToUpper()) ? true : false;
                                    Global.g_JobData.oddData[i].CameraType = sLine[11];
                                    Global.g_JobData.oddData[i].VisionOption = sLine[12].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[12]);
                                    Global.g_JobData.oddData[i].LSTolerance = sLine[13].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[13]);
                                    Global.g_JobData.oddData[i].Deleted = sLine[14];
                                    Global.g_JobData.oddData[i].CameraBracket = sLine[15];

                                    Global.g_JobData.oddData[i].BlowTime = sLine[16].Trim().Equals("(null)") ? 20 : Convert.ToInt32(sLine[16]);
                                    Global.g_JobData.oddData[i].PickTime = sLine[17].Trim().Equals("(null)") ? 20 : Convert.ToInt32(sLine[17]);
                                    Global.g_JobData.oddData[i].PlaceTime = sLine[18].Trim().Equals("(null)") ? 20 : Convert.ToInt32(sLine[18]);
                                    Global.g_JobData.oddData[i].SizeTolerance = sLine[19].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[19]);
                                    Global.g_JobData.oddData[i].SUBSECTION_KEY = sLine[20];

                                    Global.g_JobData.oddData[i].AutoTeach = sLine[21].Trim().ToUpper().Equals(Boolean.TrueString.ToUpper()) ? true : false;
                                    Global.g_JobData.oddData[i].AutoTeachOffsetX = Convert.ToSingle(sLine[22]);
                                    Global.g_JobData.oddData[i].AutoTeachOffsetY = Convert.ToSingle(sLine[23]);
                                    Global.g_JobData.oddData[i].HoleSize = Convert.ToSingle(sLine[24]);

                                    for (int j = 0; j < Global.g_JobData.options.PickNo; j++)
                                    {
                                        if (Global.g_JobData.oddData[i].PackageName.ToUpper() == Global.g_JobData.pickData[j].PackageName.ToUpper())
                                        {
                                            // CompType is the family value, as in the other
                                            // package sections.
                                            Global.g_JobData.pickData[j].CompType = Global.g_JobData.pickData[j].CompDBNo / 1000;

                                            int k = 0;
                                            for (k = 0; k < Define.LeadType.Length; k++)
                                            {
                                                if (Global.g_JobData.oddData[i].LeadType == Define.LeadType[k])
                                                {
                                                    Global.g_JobData.pickData[j].LeadType = k;
                                                    break;
                                                }
                                            }

                                            if (k == 3)
                                            {
                                                Global.g_JobData.pickData[j].LeadType = 0;
                                            }

                                            Common cm = new Common();
                                            Global.g_JobData.pickData[j].NozzleID = cm.GetNozzTypeIndex(Global.g_JobData.oddData[i].NozzleID, 1);
                                            // For odd-shaped parts the per-side counts hold group
                                            // counts. Per-group geometry goes into the odd arrays
                                            // and the plain lead arrays are zeroed.
                                            Global.g_JobData.pickData[j].LLead = Global.g_JobData.oddData[i].LLeadGroups;
                                            Global.g_JobData.pickData[j].RLead = Global.g_JobData.oddData[i].RLeadGroups;
                                            Global.g_JobData.pickData[j].ULead = Global.g_JobData.oddData[i].ULeadGroups;
                                            Global.g_JobData.pickData[j].DLead = Global.g_JobData.oddData[i].DLeadGroups;
                                            // The plain lead arrays are cleared, so values from
                                            // any earlier match do not remain.
                                            Global.g_JobData.pickData[j].leadLength[0] = 0;
                                            Global.g_JobData.pickData[j].leadLength[1] = 0;
                                            Global.g_JobData.pickData[j].leadLength[2] = 0;
                                            Global.g_JobData.pickData[j].leadLength[3] = 0;
                                            Global.g_JobData.pickData[j].leadWidth[0] = 0;
                                            Global.g_JobData.pickData[j].leadWidth[1] = 0;
                                            Global.g_JobData.pickData[j].leadWidth[2] = 0;
                                            Global.g_JobData.pickData[j].leadWidth[3] = 0;
                                            Global.g_JobData.pickData[j].leadPitch[0] = 0;
                                            Global.g_JobData.pickData[j].leadPitch[1] = 0;
                                            Global.g_JobData.pickData[j].leadPitch[2] = 0;
                                            Global.g_JobData.pickData[j].leadPitch[3] = 0;
                                            Global.g_JobData.pickData[j].footLength[0] = 0;
                                            Global.g_JobData.pickData[j].footLength[1] = 0;
                                            Global.g_JobData.pickData[j].footLength[2] = 0;
                                            Global.g_JobData.pickData[j].footLength[3] = 0;
                                            // The odd arrays use index 0 to 3 for groups 1 to 4.
                                            // GroupPitch uses 0 to 2 for the gaps between groups 1
                                            // and 2, 2 and 3, and 3 and 4.
                                            Global.g_JobData.pickData[j].odd.LNoLead[0] = Global.g_JobData.oddData[i].LLeadNo1;
                                            Global.g_JobData.pickData[j].odd.LNoLead[1] = Global.g_JobData.oddData[i].LLeadNo2;
                                            Global.g_JobData.pickData[j].odd.LNoLead[2] = Global.g_JobData.oddData[i].LLeadNo3;
                                            Global.g_JobData.pickData[j].odd.LNoLead[3] = Global.g_JobData.oddData[i].LLeadNo4;
                                            Global.g_JobData.pickData[j].odd.LLeadLength[0] = Global.g_JobData.oddData[i].LLeadLeng1;
                                            Global.g_JobData.pickData[j].odd.LLeadLength[1] = Global.g_JobData.oddData[i].LLeadLeng2;
                                            Global.g_JobData.pickData[j].odd.LLeadLength[2] = Global.g_JobData.oddData[i].LLeadLeng3;
                                            Global.g_JobData.pickData[j].odd.LLeadLength[3] = Global.g_JobData.oddData[i].LLeadLeng4;
                                            Global.g_JobData.pickData[j].odd.LLeadWidth[0] = Global.g_JobData.oddData[i].LLeadWid1;
                                            Global.g_JobData.pickData[j].odd.LLeadWidth[1] = Global.g_JobData.oddData[i].LLeadWid2;
                                            Global.g_JobData.pickData[j].odd.LLeadWidth[2] = Global.g_JobData.oddData[i].LLeadWid3;
                                            Global.g_JobData.pickData[j].odd.LLeadWidth[3] = Global.g_JobData.oddData[i].LLeadWid4;
                                            Global.g_JobData.pickData[j].odd.LLeadPitch[0] = Global.g_JobData.oddData[i].LLeadPitch1;
                                            Global.g_JobData.pickData[j].odd.LLeadPitch[1] = Global.g_JobData.oddData[i].LLeadPitch2;
                                            Global.g_JobData.pickData[j].odd.LLeadPitch[2] = Global.g_JobData.oddData[i].LLeadPitch3;
                                            Global.g_JobData.pickData[j].odd.LLeadPitch[3] = Global.g_JobData.oddData[i].LLeadPitch4;
                                            Global.g_JobData.pickData[j].odd.LLeadFootLength[0] = Global.g_JobData.oddData[i].LLeadFootLeng1;
                                            Global.g_JobData.pickData[j].odd.LLeadFootLength[1] = Global.g_JobData.oddData[i].LLeadFootLeng2;
                                            Global.g_JobData.pickData[j].odd.LLeadFootLength[2] = Global.g_JobData.oddData[i].LLeadFootLeng3;
                                            Global.g_JobData.pickData[j].odd.LLeadFootLength[3] = Global.g_JobData.oddData[i].LLeadFootLeng4;
                                            // The three group pitches follow the group order.
                                            Global.g_JobData.pickData[j].odd.LGroupPitch[0] = Global.g_JobData.oddData[i].LGroupPitch1_2;
                                            Global.g_JobData.pickData[j].odd.LGroupPitch[1] = Global.g_JobData.oddData[i].LGroupPitch2_3;
                                            Global.g_JobData.pickData[j].odd.LGroupPitch[2] = Global.g_JobData.oddData[i].LGroupPitch3_4;
                                            Global.g_JobData.pickData[j].odd.RNoLead[0] = Global.g_JobData.oddData[i].RLeadNo1;
                                            Global.g_JobData.pickData[j].odd.RNoLead[1] = Global.g_JobData.oddData[i].RLeadNo2;
                                            Global.g_JobData.pickData[j].odd.RNoLead[2] = Global.g_JobData.oddData[i].RLeadNo3;
                                            Global.g_JobData.pickData[j].odd.RNoLead[3] = Global.g_JobData.oddData[i].RLeadNo4;
                                            Global.g_JobData.pickData[j].odd.RLeadLength[0] = Global.g_JobData.oddData[i].RLeadLeng1;
                                            Global.g_JobData.pickData[j].odd.RLeadLength[1] = Global.g_JobData.oddData[i].RLeadLeng2;
                                            Global.g_JobData.pickData[j].odd.RLeadLength[2] = Global.g_JobData.oddData[i].RLeadLeng3;
                                            Global.g_JobData.pickData[j].odd.RLeadLength[3] = Global.g_JobData.oddData[i].RLeadLeng4;
                                            Global.g_JobData.pickData[j].odd.RLeadWidth[0] = Global.g_JobData.oddData[i].RLeadWid1;
                                            Global.g_JobData.pickData[j].odd.RLeadWidth[1] = Global.g_JobData.oddData[i].RLeadWid2;
                                            Global.g_JobData.pickData[j].odd.RLeadWidth[2] = Global.g_JobData.oddData[i].RLeadWid3;
                                            Global.g_JobData.pickData[j].odd.RLeadWidth[3] = Global.g_JobData.oddData[i].RLeadWid4;
                                            Global.g_JobData.pickData[j].odd.RLeadPitch[0] = Global.g_JobData.oddData[i].RLeadPitch1;
                                            Global.g_JobData.pickData[j].odd.RLeadPitch[1] = Global.g_JobData.oddData[i].RLeadPitch2;
                                            Global.g_JobData.pickData[j].odd.RLeadPitch[2] = Global.g_JobData.oddData[i].RLeadPitch3;
                                            Global.g_JobData.pickData[j].odd.RLeadPitch[3] = Global.g_JobData.oddData[i].RLeadPitch4;
                                            Global.g_JobData.pickData[j].odd.RLeadFootLength[0] = Global.g_JobData.oddData[i].RLeadFootLeng1;
                                            Global.g_JobData.pickData[j].odd.RLeadFootLength[1] = Global.g_JobData.oddData[i].RLeadFootLeng2;
                                            Global.g_JobData.pickData[j].odd.RLeadFootLength[2] = Global.g_JobData.oddData[i].RLeadFootLeng3;
                                            Global.g_JobData.pickData[j].odd.RLeadFootLength[3] = Global.g_JobData.oddData[i].RLeadFootLeng4;
                                            Global.g_JobData.pickData[j].odd.RGroupPitch[0] = Global.g_JobData.oddData[i].RGroupPitch1_2;
                                            Global.g_JobData.pickData[j].odd.RGroupPitch[1] = Global.g_JobData.oddData[i].RGroupPitch2_3;
                                            Global.g_JobData.pickData[j].odd.RGroupPitch[2] = Global.g_JobData.oddData[i].RGroupPitch3_4;
                                            Global.g_JobData.pickData[j].odd.UNoLead[0] = Global.g_JobData.oddData[i].ULeadNo1;
                                            Global.g_JobData.pickData[j].odd.UNoLead[1] = Global.g_JobData.oddData[i].ULeadNo2;
                                            Global.g_JobData.pickData[j].odd.UNoLead[2] = Global.g_JobData.oddData[i].ULeadNo3;
                                            Global.g_JobData.pickData[j].odd.UNoLead[3] = Global.g_JobData.oddData[i].ULeadNo4;
                                            Global.g_JobData.pickData[j].odd.ULeadLength[0] = Global.g_JobData.oddData[i].ULeadLeng1;
                                            Global.g_JobData.pickData[j].odd.ULeadLength[1] = Global.g_JobData.oddData[i].ULeadLeng2;
                                            Global.g_JobData.pickData[j].odd.ULeadLength[2] = Global.g_JobData.oddData[i].ULeadLeng3;
                                            Global.g_JobData.pickData[j].odd.ULeadLength[3] = Global.g_JobData.oddData[i].ULeadLeng4;
                                            Global.g_JobData.pickData[j].odd.ULeadWidth[0] = Global.g_JobData.oddData[i].ULeadWid1;
                                            Global.g_JobData.pickData[j].odd.ULeadWidth[1] = Global.g_JobData.oddData[i].ULeadWid2;
                                            Global.g_JobData.pickData[j].odd.ULeadWidth[2] = Global.g_JobData.oddData[i].ULeadWid3;
                                            Global.g_JobData.pickData[j].odd.ULeadWidth[3] = Global.g_JobData.oddData[i].ULeadWid4;
                                            Global.g_JobData.pickData[j].odd.ULeadPitch[0] = Global.g_JobData.oddData[i].ULeadPitch1;
                                            Global.g_JobData.pickData[j].odd.ULeadPitch[1] = Global.g_JobData.oddData[i].ULeadPitch2;
                                            Global.g_JobData.pickData[j].odd.ULeadPitch[2] = Global.g_JobData.oddData[i].ULeadPitch3;
                                            Global.g_JobData.pickData[j].odd.ULeadPitch[3] = Global.g_JobData.oddData[i].ULeadPitch4;
                                            Global.g_JobData.pickData[j].odd.ULeadFootLength[0] = Global.g_JobData.oddData[i].ULeadFootLeng1;
                                            Global.g_JobData.pickData[j].odd.ULeadFootLength[1] = Global.g_JobData.oddData[i].ULeadFootLeng2;
                                            Global.g_JobData.pickData[j].odd.ULeadFootLength[2] = Global.g_JobData.oddData[i].ULeadFootLeng3;
                                            Global.g_JobData.pickData[j].odd.ULeadFootLength[3] = Global.g_JobData.oddData[i].ULeadFootLeng4;
                                            Global.g_JobData.pickData[j].odd.UGroupPitch[0] = Global.g_JobData.oddData[i].UGroupPitch1_2;
                                            Global.g_JobData.pickData[j].odd.UGroupPitch[1] = Global.g_JobData.oddData[i].UGroupPitch2_3;
                                            Global.g_JobData.pickData[j].odd.UGroupPitch[2] = Global.g_JobData.oddData[i].UGroupPitch3_4;
                                            Global.g_JobData.pickData[j].odd.DNoLead[0] = Global.g_JobData.oddData[i].DLeadNo1;
                                            Global.g_JobData.pickData[j].odd.DNoLead[1] = Global.g_JobData.oddData[i].DLeadNo2;
                                            Global.g_JobData.pickData[j].odd.DNoLead[2] = Global.g_JobData.oddData[i].DLeadNo3;
                                            Global.g_JobData.pickData[j].odd.DNoLead[3] = Global.g_JobData.oddData[i].DLeadNo4;
                                            Global.g_JobData.pickData[j].odd.DLeadLength[0] = Global.g_JobData.oddData[i].DLeadLeng1;
                                            Global.g_JobData.pickData[j].odd.DLeadLength[1] = Global.g_JobData.oddData[i].DLeadLeng2;
                                            Global.g_JobData.pickData[j].odd.DLeadLength[2] = Global.g_JobData.oddData[i].DLeadLeng3;
                                            Global.g_JobData.pickData[j].odd.DLeadLength[3] = Global.g_JobData.oddData[i].DLeadLeng4;
                                            Global.g_JobData.pickData[j].odd.DLeadWidth[0] = Global.g_JobData.oddData[i].DLeadWid1;
                                            Global.g_JobData.pickData[j].odd.DLeadWidth[1] = Global.g_JobData.oddData[i].DLeadWid2;
                                            Global.g_JobData.pickData[j].odd.DLeadWidth[2] = Global.g_JobData.oddData[i].DLeadWid3;
                                            Global.g_JobData.pickData[j].odd.DLeadWidth[3] = Global.g_JobData.oddData[i].DLeadWid4;
                                            Global.g_JobData.pickData[j].odd.DLeadPitch[0] = Global.g_JobData.oddData[i].DLeadPitch1;
                                            Global.g_JobData.pickData[j].odd.DLeadPitch[1] = Global.g_JobData.oddData[i].DLeadPitch2;
                                            Global.g_JobData.pickData[j].odd.DLeadPitch[2] = Global.g_JobData.oddData[i].DLeadPitch3;
                                            Global.g_JobData.pickData[j].odd.DLeadPitch[3] = Global.g_JobData.oddData[i].DLeadPitch4;
                                            Global.g_JobData.pickData[j].odd.DLeadFootLength[0] = Global.g_JobData.oddData[i].DLeadFootLeng1;
                                            Global.g_JobData.pickData[j].odd.DLeadFootLength[1] = Global.g_JobData.oddData[i].DLeadFootLeng2;
                                            Global.g_JobData.pickData[j].odd.DLeadFootLength[2] = Global.g_JobData.oddData[i].DLeadFootLeng3;
                                            Global.g_JobData.pickData[j].odd.DLeadFootLength[3] = Global.g_JobData.oddData[i].DLeadFootLeng4;
                                            Global.g_JobData.pickData[j].odd.DGroupPitch[0] = Global.g_JobData.oddData[i].DGroupPitch1_2;
                                            Global.g_JobData.pickData[j].odd.DGroupPitch[1] = Global.g_JobData.oddData[i].DGroupPitch2_3;
                                            Global.g_JobData.pickData[j].odd.DGroupPitch[2] = Global.g_JobData.oddData[i].DGroupPitch3_4;
                                            // Polarity and lighting are copied as in the other
                                            // package sections.
                                            Global.g_JobData.pickData[j].Polarity = cm.GetPolarityIndex(Global.g_JobData.oddData[i].Polarity);
                                            Global.g_JobData.pickData[j].lighting[0] = Global.g_JobData.oddData[i].LightDown;
                                            Global.g_JobData.pickData[j].lighting[1] = Global.g_JobData.oddData[i].LightSide;

                                            if (Global.g_JobData.oddData[i].XY_Speed != "(null)" && Global.g_JobData.oddData[i].XY_Speed != "")
                                            {
                                                Global.g_JobData.pickData[j].PackageXYSpeed = Global.g_JobData.oddData[i].XY_Speed;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].PackageXYSpeed = "(null)";
                                            }

                                            if (Global.g_JobData.oddData[i].Z_Speed != "(null)" && Global.g_JobData.oddData[i].Z_Speed != "")
                                            {
                                                Global.g_JobData.pickData[j].PackageZSpeed = Global.g_JobData.oddData[i].Z_Speed;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].PackageZSpeed = "(null)";
                                            }

                                            Global.g_JobData.pickData[j].Z_Force = Global.g_JobData.oddData[i].Z_Force;

                                            if (Global.g_JobData.oddData[i].CameraBracket.ToUpper() == "UP")
                                            {
                                                Global.g_JobData.pickData[j].CameraBracket = 1;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].CameraBracket = 0;
                                            }

                                            Global.g_JobData.pickData[j].PackageBlowTime = Global.g_JobData.oddData[i].BlowTime;
                                            Global.g_JobData.pickData[j].PackagePickTime = Global.g_JobData.oddData[i].PickTime;
                                            Global.g_JobData.pickData[j].PackagePlaceTime = Global.g_JobData.oddData[i].PlaceTime;
                                            Global.g_JobData.pickData[j].SizeTolerance = Global.g_JobData.oddData[i].SizeTolerance;
                                            Global.g_JobData.pickData[j].VisionOption = Global.g_JobData.oddData[i].VisionOption;
                                            Global.g_JobData.pickData[j].LSTolerance = Global.g_JobData.oddData[i].LSTolerance;

                                            int NORound = 0;
                                            int LSRound = 0;
                                            int LRound = 0;
                                            int WRound = 0;
                                            int PRound = 0;

                                            NORound = Global.g_JobData.pickData[j].VisionOption % 10;
                                            LSRound = Global.g_JobData.pickData[j].VisionOption % 100 / 10;
                                            LRound = Global.g_JobData.pickData[j].VisionOption % 1000 / 100;
                                            WRound = Global.g_JobData.pickData[j].VisionOption % 10000 / 1000;
                                            PRound = Global.g_JobData.pickData[j].VisionOption / 10000;
                                            // Family 505 currently packs the same way as the other
                                            // odd-shaped parts.
                                            if (Global.g_JobData.pickData[j].CompType == 505)
                                            {
                                                Global.g_JobData.pickData[j].RecogOption = Global.g_JobData.pickData[j].SizeTolerance * 10000000 + WRound * 1000000 + LRound * 100000 + LSRound * 10000 + NORound * 1000 + Global.g_JobData.pickData[j].LSTolerance;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].RecogOption = Global.g_JobData.pickData[j].SizeTolerance * 10000000 + WRound * 1000000 + LRound * 100000 + LSRound * 10000 + NORound * 1000 + Global.g_JobData.pickData[j].LSTolerance;
                                            }

                                            if (Global.g_JobData.oddData[i].PackageType != "" && Global.g_JobData.oddData[i].PackageType != "(null)")
                                            {
                                                Global.g_JobData.pickData[j].PackageType = Global.g_JobData.oddData[i].PackageType;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].PackageType = "(null)";
                                            }

                                            if (Global.g_JobData.oddData[i].Comment != "" && Global.g_JobData.oddData[i].Comment != "(null)")
                                            {
                                                Global.g_JobData.pickData[j].PackageComment = Global.g_JobData.oddData[i].Comment;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].PackageComment = "(null)";
                                            }

                                            Global.g_JobData.pickData[j].PackagePushCount = Global.g_JobData.oddData[i].PushCount;
                                            Global.g_JobData.pickData[j].PackageTraining = Global.g_JobData.oddData[i].Training;

                                            if (Global.g_JobData.oddData[i].CameraType != "" && Global.g_JobData.oddData[i].CameraType != "(null)")
                                            {
                                                Global.g_JobData.pickData[j].CameraName = Global.g_JobData.oddData[i].CameraType;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].CameraName = "General";
                                            }

                                            if (Global.g_JobData.oddData[i].Deleted != "" && Global.g_JobData.oddData[i].Deleted != "(null)")
                                            {
                                                Global.g_JobData.pickData[j].Deleted = Global.g_JobData.oddData[i].Deleted;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].Deleted = "010";
                                            }
                                        }
                                    }

                                    // This reads the next package's header or the end tag.
                                    sLine = ReadOneLine(FileStream);
                                }
                                break;

                            case FilterIndex.STICK:
                                // Each stick is one line. Matching needs PARTDATA to have set
                                // TrayName, so STICK must come after it.
                                for (int i = 0; i < Global.g_JobData.dbinfoData.stickNo; i++)
                                {
                                    Global.g_JobData.stickData[i].Index = Convert.ToInt32(sLine[0]);
                                    // StickID has "~" turned into spaces and is upper-cased, which
                                    // the match below relies on.
                                    Global.g_JobData.stickData[i].StickID = sLine[1].ToUpper().Replace("~", " ");
                                    // The lane and offset fields accept "(null)" as 0 without
                                    // trimming.
                                    Global.g_JobData.stickData[i].LaneNo = sLine[2].Equals("(null)") ? 0 : Convert.ToInt32(sLine[2]);
                                    Global.g_JobData.stickData[i].LanePitch = sLine[3].Equals("(null)") ? 0 : Convert.ToSingle(sLine[3]);
                                    Global.g_JobData.stickData[i].Width = sLine[4].Equals("(null)") ? 0 : Convert.ToSingle(sLine[4]);
                                    Global.g_JobData.stickData[i].RefOffsetX = sLine[5].Equals("(null)") ? 0 : Convert.ToSingle(sLine[5]);
                                    Global.g_JobData.stickData[i].RefOffsetY = sLine[6].Equals("(null)") ? 0 : Convert.ToSingle(sLine[6]);
                                    
                                    for (int j = 0; j < Global.g_JobData.options.PickNo; j++)
                                    {
                                        String stickID = Global.g_JobData.pickData[j].TrayName;
                                        // Sticks are matched to picks by tray name, compared in
                                        // upper case. Empty and "(null)" names never match.
                                        if (stickID.ToUpper() == Global.g_JobData.stickData[i].StickID && stickID != "" && stickID != "(null)")
                                        {
                                            // Only the lane fields are written on a match, and a
                                            // pick with no matching stick keeps its earlier
                                            // values.
                                            Global.g_JobData.pickData[j].LineNo = Global.g_JobData.stickData[i].LaneNo;
                                            Global.g_JobData.pickData[j].LinePitch = Global.g_JobData.stickData[i].LanePitch;
                                            Global.g_JobData.pickData[j].LineWidth = Global.g_JobData.stickData[i].Width;
                                            Global.g_JobData.pickData[j].LineOffsetX = Global.g_JobData.stickData[i].RefOffsetX;
                                            Global.g_JobData.pickData[j].LineOffsetY = Global.g_JobData.stickData[i].RefOffsetY;
                                        }
                                    }

                                    // This reads the next stick line or the end tag.
                                    sLine = ReadOneLine(FileStream);
                                }
                                break;

                            case FilterIndex.TRAY:
                                // Each tray is one line, and every field except the ID accepts
                                // "(null)".
                                for (int i = 0; i < Global.g_JobData.dbinfoData.trayNo; i++)
                                {
                                    Global.g_JobData.trayData[i].Index = Convert.ToInt32(sLine[0]);
                                    // The tray ID is upper-cased with "~" turned into spaces, and
                                    // the match below upper-cases both sides.
                                    Global.g_JobData.trayData[i].TrayID = sLine[1].ToUpper().Replace("~", " ");
                                    Global.g_JobData.trayData[i].ColumnNo = sLine[2].Equals("(null)") ? 0 : Convert.ToInt32(sLine[2]);
                                    Global.g_JobData.trayData[i].RowNo = sLine[3].Equals("(null)") ? 0 : Convert.ToInt32(sLine[3]);
                                    Global.g_JobData.trayData[i].ColumnPitch = sLine[4].Equals("(null)") ? 0 : Convert.ToSingle(sLine[4]);
                                    Global.g_JobData.trayData[i].RowPitch = sLine[5].Equals("(null)") ? 0 : Convert.ToSingle(sLine[5]);
                                    Global.g_JobData.trayData[i].TrayThickness = sLine[6].Equals("(null)") ? 0 : Convert.ToSingle(sLine[6]);
                                    // Station "(null)" becomes "", which gives shuttle 99 on
                                    // matching picks.
                                    Global.g_JobData.trayData[i].Station = sLine[7].Equals("(null)") ? "" : sLine[7];
                                    Global.g_JobData.trayData[i].RefOffsetX = sLine[8].Equals("(null)") ? 0 : Convert.ToSingle(sLine[8]);
                                    Global.g_JobData.trayData[i].RefOffsetY = sLine[9].Equals("(null)") ? 0 : Convert.ToSingle(sLine[9]);
                                    Global.g_JobData.trayData[i].MTXNo = sLine[10].Equals("(null)") ? 0 : Convert.ToInt32(sLine[10]);
                                    Global.g_JobData.trayData[i].MTYNo = sLine[11].Equals("(null)") ? 0 : Convert.ToInt32(sLine[11]);
                                    Global.g_JobData.trayData[i].MTXOffset = sLine[12].Equals("(null)") ? 0 : Convert.ToSingle(sLine[12]);
                                    Global.g_JobData.trayData[i].MTYOffset = sLine[13].Equals("(null)") ? 0 : Convert.ToSingle(sLine[13]);
                                    Global.g_JobData.trayData[i].Y_Speed = sLine[14].Equals("(null)") ? 0 : Convert.ToInt32(sLine[14]);
                                    Global.g_JobData.trayData[i].S_Speed = sLine[15].Equals("(null)") ? 0 : Convert.ToInt32(sLine[15]);
                                    // FlipChip goes through Convert.ToBoolean, so it must be
                                    // "True" or "False" in any case, or the load fails.
                                    Global.g_JobData.trayData[i].FlipChip = sLine[16].Equals("(null)") ? false : Convert.ToBoolean(sLine[16]);
                                    // PickNozzleType "(null)" becomes "", which gives 0 on
                                    // matching picks.
                                    Global.g_JobData.trayData[i].PickNozzleType = sLine[17].Equals("(null)") ? "" : sLine[17];

                                    // One Common serves every pick matched by this tray.
                                    Common cm = new Common();
                                    for (int j = 0; j < Global.g_JobData.options.PickNo; j++)
                                    {
                                        String trayID = Global.g_JobData.pickData[j].TrayName;
                                        if (trayID.ToUpper() == Global.g_JobData.trayData[i].TrayID.ToUpper() && trayID != "" && trayID != "(null)")
                                        {
                                            // The tray column and row counts replace the tray
                                            // Total that PICKDATA read.
                                            Global.g_JobData.pickData[j].FTray.Total.x = Global.g_JobData.trayData[i].ColumnNo;
                                            Global.g_JobData.pickData[j].FTray.Total.y = Global.g_JobData.trayData[i].RowNo;

                                            String Shuttle = Global.g_JobData.trayData[i].Station;
                                            // The station text is compared after upper-casing.
                                            if (Shuttle == "")
                                            {
                                                // A tray with no station gets shuttle 99. A station
                                                // name not found in Define.Shuttle leaves the
                                                // earlier value in place.
                                                Global.g_JobData.pickData[j].FTray.Shuttle = 99;
                                            }
                                            else
                                            {
                                                // Only the first four Define.Shuttle entries are
                                                // searched. The station is upper-cased, so those
                                                // entries must be upper case to match.
                                                for (int k = 0; k < 4; k++)
                                                {
                                                    if (Shuttle.ToUpper() == Define.Shuttle[k])
                                                    {
                                                        Global.g_JobData.pickData[j].FTray.Shuttle = k;
                                                        break;
                                                    }
                                                }
                                            }

                                            // Thickness, speeds, offsets and mount values are
                                            // copied to the pick's FTray fields.
                                            Global.g_JobData.pickData[j].FTray.TrayTickness = Global.g_JobData.trayData[i].TrayThickness;
                                            Global.g_JobData.pickData[j].FTray.Y_Speed = Global.g_JobData.trayData[i].Y_Speed;
                                            Global.g_JobData.pickData[j].FTray.S_Speed = Global.g_JobData.trayData[i].S_Speed;
                                            Global.g_JobData.pickData[j].FTray.XYOffset.x = Global.g_JobData.trayData[i].RefOffsetX;
                                            Global.g_JobData.pickData[j].FTray.XYOffset.y = Global.g_JobData.trayData[i].RefOffsetY;
                                            Global.g_JobData.pickData[j].FTray.MntXYNo.x = Global.g_JobData.trayData[i].MTXNo;
                                            Global.g_JobData.pickData[j].FTray.MntXYNo.y = Global.g_JobData.trayData[i].MTYNo;
                                            Global.g_JobData.pickData[j].FTray.MntXYOffset.x = Global.g_JobData.trayData[i].MTXOffset;
                                            Global.g_JobData.pickData[j].FTray.MntXYOffset.y = Global.g_JobData.trayData[i].MTYOffset;
                                            Global.g_JobData.pickData[j].FlipChip = Global.g_JobData.trayData[i].FlipChip;

                                            if (Global.g_JobData.trayData[i].PickNozzleType == "")
                                            {
                                                // An empty nozzle type gives 0. Otherwise, an index
                                                // of 2 from GetNozzTypeIndex is stored as 3.
                                                Global.g_JobData.pickData[j].PickNozzleType = 0;
                                            }
                                            else
                                            {
                                                // The nozzle index is stored plus one, so 0 means no
                                                // pick nozzle type was given.
                                                Global.g_JobData.pickData[j].PickNozzleType = cm.GetNozzTypeIndex(Global.g_JobData.trayData[i].PickNozzleType, -1) + 1;
                                            }
                                        }
                                    }

                                    // This reads the next tray line or the end tag.
                                    sLine = ReadOneLine(FileStream);
                                }
                                break;

                            case FilterIndex.MARKEXTEN:
                                // Rows map to markData by position, so they must follow the same
                                // order as MARKDATA.
                                for (int i = 0; i < Global.g_JobData.options.MarkNo; i++)
                                {
                                    // Both levels must be integers, and no range limit is applied.
                                    Global.g_JobData.markData[i].LEDLevelA = Convert.ToInt32(sLine[0]);
                                    Global.g_JobData.markData[i].LEDLevelB = Convert.ToInt32(sLine[1]);
                                    sLine = ReadOneLine(FileStream);
                                }
                                break;

                            case FilterIndex.PATTERN:
                                // Each pattern package has a header, a size line, a settings line,
                                // a tolerance line, then its pattern value lines.
                                for (int i = 0; i < Global.g_JobData.dbinfoData.patternNo; i++)
                                {
                                    Global.g_JobData.patternData[i].Index = Convert.ToInt32(sLine[0]);
                                    Global.g_JobData.patternData[i].DBNo = sLine[1];
                                    // The package name is upper-cased here, and the match below
                                    // upper-cases only the pick side.
                                    Global.g_JobData.patternData[i].PackageName = sLine[2].ToUpper().Replace("~", " ");
                                    Global.g_JobData.patternData[i].PackageType = sLine[3];

                                    for (int j = 4; j < sLine.Length; j++)
                                    {
                                        if (sLine[j] == null)
                                        {
                                            break;
                                        }

                                        Global.g_JobData.patternData[i].Comment = Global.g_JobData.patternData[i].Comment + sLine[j] + " ";
                                    }
                                    Global.g_JobData.patternData[i].Comment = Global.g_JobData.patternData[i].Comment.Trim();
                                    sLine = ReadOneLine(FileStream);

                                    // The second line holds lead type, size and nozzle. The lead
                                    // type is later read as a number unless it is one of the named
                                    // types.
                                    Global.g_JobData.patternData[i].LeadType = sLine[0];
                                    Global.g_JobData.patternData[i].CLength = Convert.ToSingle(sLine[1]);
                                    Global.g_JobData.patternData[i].Width = Convert.ToSingle(sLine[2]);
                                    Global.g_JobData.patternData[i].Height = Convert.ToSingle(sLine[3]);
                                    Global.g_JobData.patternData[i].NozzleID = sLine[4];

                                    sLine = ReadOneLine(FileStream);

                                    // The third line holds polarity, lighting, speeds, force,
                                    // feeder text, training and camera.
                                    Global.g_JobData.patternData[i].Polarity = sLine[0];
                                    Global.g_JobData.patternData[i].LightDown = sLine[1].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[1]);
                                    Global.g_JobData.patternData[i].LightSide = sLine[2].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[2]);
                                    Global.g_JobData.patternData[i].XY_Speed = sLine[3];
                                    Global.g_JobData.patternData[i].Z_Speed = sLine[4];
                                    Global.g_JobData.patternData[i].Z_Force = Convert.ToSingle(sLine[5]);
                                    Global.g_JobData.patternData[i].FeederType = sLine[6];
                                    Global.g_JobData.patternData[i].ReelType = sLine[7];
                                    Global.g_JobData.patternData[i].PushCount = sLine[8].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[8]);
                                    Global.g_JobData.patternData[i].Image = sLine[9];

                                    Global.g_JobData.patternData[i].Training = sLine[10].ToUpper().Equals(Boolean.TrueString.ToUpper()) ? true : false;
                                    Global.g_JobData.patternData[i].CameraType = sLine[11];

                                    sLine = ReadOneLine(FileStream);

                                    // The fourth line holds vision settings, times, pattern
                                    // centre, angle, size and auto-teach values.
                                    Global.g_JobData.patternData[i].VisionOption = sLine[0].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[0]);
                                    Global.g_JobData.patternData[i].LSTolerance = sLine[1].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[1]);
                                    Global.g_JobData.patternData[i].Deleted = sLine[2];
                                    Global.g_JobData.patternData[i].CameraBracket = sLine[3];

                                    Global.g_JobData.patternData[i].BlowTime = sLine[4].Trim().Equals("(null)") ? 20 : Convert.ToInt32(sLine[4]);
                                    Global.g_JobData.patternData[i].PickTime = sLine[5].Trim().Equals("(null)") ? 20 : Convert.ToInt32(sLine[5]);
                                    Global.g_JobData.patternData[i].PlaceTime = sLine[6].Trim().Equals("(null)") ? 20 : Convert.ToInt32(sLine[6]);
                                    Global.g_JobData.patternData[i].SizeTolerance = sLine[7].Trim().Equals("(null)") ? 0 : Convert.ToInt32(sLine[7]);
                                    // CenterX, CenterY and Angle accept "(null)" as 0.
                                    Global.g_JobData.patternData[i].CenterX = sLine[8].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[8]);
                                    Global.g_JobData.patternData[i].CenterY = sLine[9].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[9]);
                                    Global.g_JobData.patternData[i].Angle = sLine[10].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[10]);
                                    // Psize decides how many value lines follow, so it must be
                                    // present before the lines are read.
                                    Global.g_JobData.patternData[i].Psize = sLine[11].Trim().Equals("(null)") ? 0 : Convert.ToSingle(sLine[11]);
                                    Global.g_JobData.patternData[i].SUBSECTION_KEY = sLine[12];

                                    Global.g_JobData.patternData[i].AutoTeach = sLine[13].ToUpper().Equals(Boolean.TrueString.ToUpper()) ? true : false;
                                    Global.g_JobData.patternData[i].AutoTeachOffsetX = Convert.ToSingle(sLine[14]);
                                    Global.g_JobData.patternData[i].AutoTeachOffsetY = Convert.ToSingle(sLine[15]);
                                    Global.g_JobData.patternData[i].HoleSize = Convert.ToSingle(sLine[16]);

                                    // XLine is the number of full 20-value lines, and YLine is the
                                    // count left over.
                                    double XLine = 0;
                                    double YLine = 0;

                                    // Pattern values are stored 20 to a line. Psize 45 gives 2
                                    // full lines and a last line of 5 values.
                                    XLine = Math.Floor(Global.g_JobData.patternData[i].Psize / 20);
                                    YLine = Global.g_JobData.patternData[i].Psize % 20;

                                    // Only whole lines are read here. Psize 40 reads exactly two
                                    // lines and no remainder line.
                                    for (int j = 0; j < (int)XLine; j++)
                                    {
                                        sLine = ReadOneLine(FileStream);
                                        // An empty first token ends the full lines early. The
                                        // remainder line, if any, is still read next.
                                        if (sLine[0] == null)
                                        {
                                            break;
                                        }

                                        // Each pattern line is stored with a leading tab and ends
                                        // with CRLF. The last partial line has no CRLF.
                                        Global.g_JobData.patternData[i].PatternValue = Global.g_JobData.patternData[i].PatternValue + "\t";

                                        // Values are joined with single spaces, so a full line
                                        // becomes a tab, 20 values and CRLF.
                                        for (int k = 0; k < 20; k++)
                                        {
                                            Global.g_JobData.patternData[i].PatternValue = Global.g_JobData.patternData[i].PatternValue + sLine[k] + " ";
                                        }
                                        Global.g_JobData.patternData[i].PatternValue = Global.g_JobData.patternData[i].PatternValue.Trim();

                                        Global.g_JobData.patternData[i].PatternValue = Global.g_JobData.patternData[i].PatternValue + "\r\n";
                                    }

                                    // The remainder line is read only when Psize is not a multiple
                                    // of 20.
                                    if ((int)YLine > 0)
                                    {
                                        sLine = ReadOneLine(FileStream);
                                        Global.g_JobData.patternData[i].PatternValue = Global.g_JobData.patternData[i].PatternValue + "\t";

                                        // Only the first YLine tokens of the last line are kept.
                                        for (int j = 0; j < (int)YLine; j++)
                                        {
                                            Global.g_JobData.patternData[i].PatternValue = Global.g_JobData.patternData[i].PatternValue + sLine[j] + " ";
                                        }
                                        Global.g_JobData.patternData[i].PatternValue = Global.g_JobData.patternData[i].PatternValue.Trim();

                                    }

                                    // One Common serves every pick matched by this pattern.
                                    Common cm = new Common();
                                    for (int j = 0; j < Global.g_JobData.options.PickNo; j++)
                                    {
                                        // The stored pattern package name is already upper case,
                                        // so only the pick side is converted.
                                        if (Global.g_JobData.pickData[j].PackageName.ToUpper() == Global.g_JobData.patternData[i].PackageName)
                                        {
                                            Global.g_JobData.pickData[j].CompType = Global.g_JobData.pickData[j].CompType / 1000;

                                            // Named lead types, or an empty one, map to 23000. Any
                                            // other value must be numeric.
                                            if (Global.g_JobData.patternData[i].LeadType == "" || Global.g_JobData.patternData[i].LeadType == "Gull" || Global.g_JobData.patternData[i].LeadType == "J" || Global.g_JobData.patternData[i].LeadType == "Bottom")
                                            {
                                                Global.g_JobData.pickData[j].LeadType = 23000;
                                            }
                                            else
                                            {
                                                // Any other lead type text must be an integer, or
                                                // the load fails.
                                                Global.g_JobData.pickData[j].LeadType = Convert.ToInt32(Global.g_JobData.patternData[i].LeadType);
                                            }

                                            // Pattern packages set no lead counts or lead geometry
                                            // on the pick, so those keep their earlier values.
                                            Global.g_JobData.pickData[j].NozzleID = cm.GetNozzTypeIndex(Global.g_JobData.patternData[i].NozzleID, 1);
                                            Global.g_JobData.pickData[j].Polarity = cm.GetPolarityIndex(Global.g_JobData.patternData[i].Polarity);
                                            Global.g_JobData.pickData[j].lighting[0] = Global.g_JobData.patternData[i].LightDown;
                                            Global.g_JobData.pickData[j].lighting[1] = Global.g_JobData.patternData[i].LightSide;

                                            if (Global.g_JobData.patternData[i].XY_Speed != "(null)" && Global.g_JobData.patternData[i].XY_Speed != "")
                                            {
                                                Global.g_JobData.pickData[j].PackageXYSpeed = Global.g_JobData.patternData[i].XY_Speed;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].PackageXYSpeed = "(null)";
                                            }

                                            if (Global.g_JobData.patternData[i].Z_Speed != "(null)" && Global.g_JobData.patternData[i].Z_Speed != "")
                                            {
                                                Global.g_JobData.pickData[j].PackageZSpeed = Global.g_JobData.patternData[i].Z_Speed;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].PackageZSpeed = "(null)";
                                            }

                                            Global.g_JobData.pickData[j].Z_Force = Global.g_JobData.patternData[i].Z_Force;

                                            if (Global.g_JobData.patternData[i].CameraBracket.ToUpper() == "UP")
                                            {
                                                Global.g_JobData.pickData[j].CameraBracket = 1;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].CameraBracket = 0;
                                            }

                                            Global.g_JobData.pickData[j].PackageBlowTime = Global.g_JobData.patternData[i].BlowTime;
                                            Global.g_JobData.pickData[j].PackagePickTime = Global.g_JobData.patternData[i].PickTime;
                                            Global.g_JobData.pickData[j].PackagePlaceTime = Global.g_JobData.patternData[i].PlaceTime;
                                            Global.g_JobData.pickData[j].SizeTolerance = Global.g_JobData.patternData[i].SizeTolerance;
                                            Global.g_JobData.pickData[j].VisionOption = Global.g_JobData.patternData[i].VisionOption;
                                            Global.g_JobData.pickData[j].LSTolerance = Global.g_JobData.patternData[i].LSTolerance;

                                            int NORound = 0;

                                            // For patterns, only whether the two low digits reach
                                            // 10 matters. RecogOption then packs that flag, the
                                            // size tolerance and the LS tolerance: flag 1, size 3
                                            // and tolerance 20 give 10000320.
                                            NORound = Global.g_JobData.pickData[j].VisionOption % 100;

                                            // VisionOption 1205 gives 5 in the low two digits, so
                                            // the flag is 0. 1215 gives 15, so the flag is 1.
                                            if (NORound < 10)
                                            {
                                                NORound = 0;
                                            }
                                            else
                                            {
                                                NORound = 1;
                                            }

                                            int WRound = 0;
                                            WRound = Global.g_JobData.pickData[j].VisionOption / 10000;

                                            Global.g_JobData.pickData[j].RecogOption = NORound * 10000000 + Global.g_JobData.pickData[j].SizeTolerance * 100 + Global.g_JobData.pickData[j].LSTolerance;

                                            // The pattern centre, angle, size and value text are
                                            // copied onto the pick's Pattern fields.
                                            Global.g_JobData.pickData[j].Pattern.fCenter[0] = Global.g_JobData.patternData[i].CenterX;
                                            Global.g_JobData.pickData[j].Pattern.fCenter[1] = Global.g_JobData.patternData[i].CenterY;
                                            Global.g_JobData.pickData[j].Pattern.fAngle = Global.g_JobData.patternData[i].Angle;
                                            // Convert.ToInt32 on the float rounds to the nearest
                                            // integer, with halves going to the even number.
                                            Global.g_JobData.pickData[j].Pattern.nPSize = Convert.ToInt32(Global.g_JobData.patternData[i].Psize);
                                            Global.g_JobData.pickData[j].Pattern.PatternValue = Global.g_JobData.patternData[i].PatternValue;

                                            // Unlike the other package sections, PackageType and
                                            // Comment are copied as they are, with no "(null)"
                                            // substitution.
                                            Global.g_JobData.pickData[j].PackageType = Global.g_JobData.patternData[i].PackageType;
                                            Global.g_JobData.pickData[j].PackageComment = Global.g_JobData.patternData[i].Comment;

                                            Global.g_JobData.pickData[j].PackagePushCount = Global.g_JobData.patternData[i].PushCount;
                                            Global.g_JobData.pickData[j].PackageTraining = Global.g_JobData.patternData[i].Training;

                                            if (Global.g_JobData.patternData[i].CameraType != "" && Global.g_JobData.patternData[i].CameraType != "(null)")
                                            {
                                                Global.g_JobData.pickData[j].CameraName = Global.g_JobData.patternData[i].CameraType;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].CameraName = "General";
                                            }

                                            if (Global.g_JobData.patternData[i].Deleted != "" && Global.g_JobData.patternData[i].Deleted != "(null)")
                                            {
                                                Global.g_JobData.pickData[j].Deleted = Global.g_JobData.patternData[i].Deleted;
                                            }
                                            else
                                            {
                                                Global.g_JobData.pickData[j].Deleted = "010";
                                            }
                                        }
                                    }

                                    // This reads the next pattern header or the end tag.
                                    sLine = ReadOneLine(FileStream);
                                }
                                break;

                            case FilterIndex.FOXOPTION:
                                // The first line holds the X and Y of PWBOrg_M2.
                                Global.g_JobData.pcbData.PWBOrg_M2.x = Convert.ToSingle(sLine[0]);
                                Global.g_JobData.pcbData.PWBOrg_M2.y = Convert.ToSingle(sLine[1]);

                                // The second and third lines each hold one offset mark: mark
                                // number, then X and Y.
                                sLine = ReadOneLine(FileStream);

                                Global.g_JobData.pcbData.OffMark_M2[0].MarkNo = Convert.ToInt32(sLine[0]);
                                Global.g_JobData.pcbData.OffMark_M2[0].offset.x = Convert.ToSingle(sLine[1]);
                                Global.g_JobData.pcbData.OffMark_M2[0].offset.y = Convert.ToSingle(sLine[2]);

                                sLine = ReadOneLine(FileStream);

                                Global.g_JobData.pcbData.OffMark_M2[1].MarkNo = Convert.ToInt32(sLine[0]);
                                Global.g_JobData.pcbData.OffMark_M2[1].offset.x = Convert.ToSingle(sLine[1]);
                                Global.g_JobData.pcbData.OffMark_M2[1].offset.y = Convert.ToSingle(sLine[2]);

                                sLine = ReadOneLine(FileStream);

                                // The fourth line holds two pick counts, two place counts and two
                                // place step counts.
                                Global.g_JobData.pcbData.PickNoCount[0] = Convert.ToInt32(sLine[0]);
                                Global.g_JobData.pcbData.PickNoCount[1] = Convert.ToInt32(sLine[1]);
                                Global.g_JobData.pcbData.PlaceNoCount[0] = Convert.ToInt32(sLine[2]);
                                Global.g_JobData.pcbData.PlaceNoCount[1] = Convert.ToInt32(sLine[3]);
                                Global.g_JobData.pcbData.PlaceStepCount[0] = Convert.ToInt32(sLine[4]);
                                Global.g_JobData.pcbData.PlaceStepCount[1] = Convert.ToInt32(sLine[5]);

                                // The fifth line holds only the maximum part height, so 12.34567
                                // is stored as 12.346.
                                sLine = ReadOneLine(FileStream);

                                // The maximum part height is rounded to three decimal places by
                                // formatting and then parsing it back.
                                Global.g_JobData.pcbData.MaxPartHeight_M2 = Convert.ToSingle(String.Format("{0:F3}", Convert.ToSingle(sLine[0])));

                                sLine = ReadOneLine(FileStream);

                                // The sixth line holds mode flags and lane and pattern settings,
                                // all integers.
                                Global.g_JobData.pcbData.CrossMode[0] = Convert.ToInt32(sLine[0]);
                                Global.g_JobData.pcbData.CrossMode[1] = Convert.ToInt32(sLine[1]);
                                Global.g_JobData.pcbData.FrontWork = Convert.ToInt32(sLine[2]);
                                Global.g_JobData.pcbData.bTwoStep = Convert.ToInt32(sLine[3]);
                                Global.g_JobData.pcbData.PWBOriginBasePosition = Convert.ToInt32(sLine[4]);
                                // Only UseLane[0] is read from this line.
                                Global.g_JobData.pcbData.UseLane[0] = Convert.ToInt32(sLine[5]);
                                Global.g_JobData.pcbData.JobFilePattern[0] = Convert.ToInt32(sLine[6]);
                                Global.g_JobData.pcbData.JobFilePattern[1] = Convert.ToInt32(sLine[7]);
                                break;

                            case FilterIndex.PACKAGESIZE:
                                // pickindex and PackSize are reused for every row, and PackSize is
                                // fully rewritten from fields 2 to 4 each time.
                                int pickindex = 0;
                                float[] PackSize = new float[3];

                                // The loop reads at most PickNo rows, and a feeder number of 0
                                // ends it sooner.
                                for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
                                {
                                    // Field 0 is the feeder number used to find the pick.
                                    pickindex = Convert.ToInt32(sLine[0]);
                                    // Field 1 must parse as an integer, but its value is not kept.
                                    Convert.ToInt32(sLine[1]);
                                    PackSize[0] = Convert.ToSingle(sLine[2]);
                                    PackSize[1] = Convert.ToSingle(sLine[3]);
                                    PackSize[2] = Convert.ToSingle(sLine[4]);

                                    // Each flag becomes true only for 1. A value of 2 gives false.
                                    int IsValueFromDB = Convert.ToInt32(sLine[5]);
                                    int IsNeedFeeding = Convert.ToInt32(sLine[6]);
                                    int IsUserDefinedSize = Convert.ToInt32(sLine[7]);

                                    // Package size rows match picks by feeder number, and only the
                                    // first matching pick is updated.
                                    for (int j = 0; j < Global.g_JobData.options.PickNo; j++)
                                    {
                                        if (Global.g_JobData.pickData[j].FeederNo == pickindex)
                                        {
                                            // A size with zero length or width leaves the pick's
                                            // existing size and flags unchanged. The first value
                                            // is stored as length.
                                            if (PackSize[0] != 0.00 && PackSize[1] != 0.00)
                                            {
                                                // PartX, PartY and PartT receive the same three
                                                // values as length, width and height.
                                                Global.g_JobData.pickData[j].CompLength = PackSize[0];
                                                Global.g_JobData.pickData[j].CompWidth = PackSize[1];
                                                Global.g_JobData.pickData[j].CompHeight = PackSize[2];
                                                Global.g_JobData.pickData[j].PartX = PackSize[0];
                                                Global.g_JobData.pickData[j].PartY = PackSize[1];
                                                Global.g_JobData.pickData[j].PartT = PackSize[2];
                                                Global.g_JobData.pickData[j].IsValueFromDB = IsValueFromDB.Equals(1) ? true : false;
                                                Global.g_JobData.pickData[j].IsNeedFeeding = IsNeedFeeding.Equals(1) ? true : false;
                                                Global.g_JobData.pickData[j].IsUserDefinedSize = IsUserDefinedSize.Equals(1) ? true : false;
                                            }

                                            // This break leaves only the inner search, so each row
                                            // updates at most one pick.
                                            break;
                                        }
                                        
                                    }


                                    // Feeder number 0 marks the end of the package size rows.
                                    if (pickindex == 0)
                                    {
                                        // The row with feeder number 0 has already been matched
                                        // above, so a pick whose FeederNo is 0 receives that row's
                                        // size.
                                        FilterIndex = FilterIndex.UNKNOWN;
                                        IsValidLine = false;
                                        break;
                                    }

                                    // This reads the next package size row.
                                    sLine = ReadOneLine(FileStream);
                                }

                                // This section has no end tag handling inside its loop, so the
                                // filter is reset here when the loop ends.
                                FilterIndex = FilterIndex.UNKNOWN;
                                break;
                        }
                    }
                    // A failed version check stops reading straight away. The file is still closed
                    // below.
                    if (!IsValid)
                    {
                        // The break skips the read below, so the line after the USEDOPTION row is
                        // never read.
                        break;
                    }

                    // This single read moves past tag lines, blank lines and single-line sections,
                    // and also past the last line a looping handler read.
                    sLine = ReadOneLine(FileStream);
                }

                // Closing the StreamReader also closes the FileStream it wraps.
                FileStream.Close();
                FileStream.Dispose();
            }
            catch (Exception e)
            {
                // The reader is closed before the message box is shown, so the file is released
                // while the message waits.
                FileStream.Close();
                FileStream.Dispose();
                // The message shows the section being parsed when the exception was thrown, or
                // UNKNOWN if none was open.
                System.Windows.Forms.MessageBox.Show(FilterIndex.ToString() + " : JobFile Parsing Error(" + e.Message + ")");
                // Returning here skips the IsValid check. Data parsed before the failing line
                // stays in Global.g_JobData and in the Define counters.
                return false;
            }

            // IsValid is checked after the reader has been closed, so a refused version still
            // releases the file.
            if (!IsValid)
            {
                return false;
            }

            // True means the read reached the end of the file with no exception and no failed
            // version check. It does not mean every section was present.
            return true;
        }
    }
}
