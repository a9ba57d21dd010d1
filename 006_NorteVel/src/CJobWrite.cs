/*
 * Writes the job held in Global.g_JobData to a text file as a fixed sequence of tagged sections,
 * in the order WriteJobFile calls them. Every section method writes through the shared m_Writer,
 * which exists only inside WriteJobFile's using block, so none of them can run on its own. Row
 * counts come from options (BlockNo, PickNo, PlaceNo, MarkNo), dbinfoData and
 * Define.PartDataCount. Flags in pcbData (OffsetUse, BadMarkUsage, UseZHMD) decide which optional
 * row groups follow the PWB header. Any exception stops the export, shows its message and makes
 * WriteJobFile return false.
 */
using System;
using System.IO;

namespace NorteVel
{
    /// <summary>
    /// Exports Global.g_JobData as a .prg job file, the counterpart of CJobFile.OpenFile: each
    /// section between @START&lt;name&gt; and @END&lt;name&gt;, rows of space-separated fields in the
    /// order the reader takes them. The file is written as format version 37, the lowest the
    /// reader accepts. Part and package sections come from CJobFile.CreatePartData, which the
    /// caller runs first. Empty texts are written as "(null)"; spaces in names as "_", in
    /// package names as "~".
    /// </summary>
    class CJobWrite
    {
        /// <summary>
        /// Written as the fourth field of the USEDOPTION row, between PickNo and PlaceNo, in place
        /// of any value from options.
        /// </summary>
        private const int PRG_VERSION = 37;

        /// <summary>
        /// Set by the using statement in WriteJobFile and cleared in its finally block; Line and
        /// every Write* method dereference it, so they only work during that call.
        /// </summary>
        private StreamWriter m_Writer;

        public CJobWrite()
        {
        }

        /// <summary>
        /// Returns true only when every section was written without an exception. FileMode.Create
        /// replaces an existing file of that name.
        /// </summary>
        public bool WriteJobFile(string fileName)
        {
            try
            {
                using (m_Writer = new StreamWriter(new FileStream(fileName, FileMode.Create, FileAccess.Write), System.Text.Encoding.Default))
                {
                    WriteUsedOption();
                    WriteJobNote();
                    WritePWBInfo();
                    WritePickData();
                    WritePlaceData();
                    WriteMarkData();
                    WriteParameter();
                    // FindPick looks parts up by name in pickData, so pickData and options.PickNo
                    // must already be filled when this runs.
                    WritePartData();
                    WriteDBInfo();
                    WritePackages();
                    WriteFoxOption();
                    WritePackageSize();
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, not the stack trace; the caller learns of
                // the failure from the false result.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                // Runs on success and on failure, so the field never keeps a reference to the
                // disposed writer.
                m_Writer = null;
            }
            return true;
        }

        /// <summary>
        /// The fields go to WriteCaldetorJob.Row as one array and come out as one line; value-type
        /// fields are boxed on the way.
        /// </summary>
        private void Line(params object[] fields)
        {
            m_Writer.WriteLine(WriteCaldetorJob.Row(fields));
        }

        private static string Text(string value)
        {
            // Passes "_" as the replacement for spaces; package names pass "~" instead (see
            // WritePackageHead).
            return WriteCaldetorJob.Text(value, "_");
        }

        private static string Bool(bool value)
        {
            // Flags written this way come out as "True"/"False", unlike WritePackageSize, which
            // writes its flags as 1/0.
            return value ? Boolean.TrueString : Boolean.FalseString;
        }

        /// <summary>
        /// Component numbers are kept with groups 105 and 106 swapped in the file; the reader
        /// swaps them back.
        /// </summary>
        private static string DBNo(string no)
        {
            // Text handles null and numbers shorter than six characters. Only a swapped number is
            // cut to six characters: "105123" becomes "106123" and "1061234" becomes "105123". Any
            // other prefix is returned as is, without going through Text.
            if (no == null || no.Length < 6)
                return Text(no);
            if (no.Substring(0, 3) == "105")
                return "106" + no.Substring(3, 3);
            if (no.Substring(0, 3) == "106")
                return "105" + no.Substring(3, 3);
            return no;
        }

        private void WriteUsedOption()
        {
            Options op = Global.g_JobData.options;
            m_Writer.WriteLine("@STARTUSEDOPTION");
            // One row; the order of these fields is the file layout, so inserting or moving one
            // shifts every later field for the reader.
            Line(op.NoteItem, op.BlockNo, op.PickNo, PRG_VERSION, op.PlaceNo, op.MarkNo, op.VANo, op.DiffPWB);
            m_Writer.WriteLine("@ENDUSEDOPTION");
        }

        private void WriteJobNote()
        {
            JobNote jn = Global.g_JobData.jobNote;
            m_Writer.WriteLine("@STARTJOBNOTE");
            Line(jn.Year, jn.Month, jn.Day, jn.Date, jn.Hour, jn.Min, jn.Sec, jn.Type, jn.Arg1, jn.Arg2, jn.Arg3, jn.Arg4, jn.Arg5);
            m_Writer.WriteLine("@ENDJOBNOTE");
        }

        private void WritePWBInfo()
        {
            PCBData pcb = Global.g_JobData.pcbData;
            // The block loops below count with options.BlockNo, not pcb.NoBlock, so BlkInfo and
            // MultiBadMark need at least BlockNo entries.
            int blockNo = Global.g_JobData.options.BlockNo;

            m_Writer.WriteLine("@STARTPWBINFO");
            // Name, then the description on the same line with "$@" for its line breaks.
            string desc = (pcb.Desc ?? string.Empty).Replace("\r\n", "$@").Replace("\n", "$@").Trim();
            // "\r\n" is replaced before "\n", so a CRLF becomes one "$@" and no stray "\r" is
            // left. The final Trim drops the separating space when the description is empty.
            m_Writer.WriteLine((Text(pcb.Name) + " " + desc).Trim());
            Line(pcb.Width, pcb.Length, pcb.Height, pcb.Shape, pcb.FixMethod, pcb.NoBlock, pcb.BlkRowNo, pcb.BlkColNo,
                pcb.BlkPitch.x, pcb.BlkPitch.y, pcb.BlkRun, pcb.OffsetUse, pcb.BadMarkUsage, pcb.PickRetry, pcb.MaxPartHeight,
                pcb.PCBOrg.x, pcb.PCBOrg.y, pcb.TwinJobMode, pcb.WorkPos, pcb.NoSectionPerBlock, pcb.UseBarcode,
                pcb.BcdOrg.offset.x, pcb.BcdOrg.offset.y, pcb.BcdOrg.MarkNo, pcb.UseZHMD, pcb.ZHMDPosNo, pcb.P_QRate,
                pcb.GroupFiducialNo, pcb.UseOCR, pcb.OCRNo);

            for (int i = 0; i < blockNo; i++)
            {
                BlockInfo blk = pcb.BlkInfo[i];
                // In mode 4 each block row carries its group number as a sixth field, the same
                // mode that writes the group fiducial rows further down.
                if (pcb.OffsetUse == 4)
                    Line(blk.Index, blk.Org.x, blk.Org.y, blk.Org.r, blk.exe, blk.groupNo);
                else
                    Line(blk.Index, blk.Org.x, blk.Org.y, blk.Org.r, blk.exe);
            }

            // Exactly six mark rows are always written, whatever the other settings, so MarkInfo
            // must have six entries.
            for (int i = 0; i < 6; i++)
            {
                Line(pcb.MarkInfo[i].offset.x, pcb.MarkInfo[i].offset.y, pcb.MarkInfo[i].MarkNo);
            }

            // Modes 3 and 4 write one bad-mark row per block from MultiBadMark, indexed by block.
            if (pcb.BadMarkUsage == 3 || pcb.BadMarkUsage == 4)
            {
                for (int i = 0; i < blockNo; i++)
                {
                    Line(pcb.MultiBadMark[i].offset.x, pcb.MultiBadMark[i].offset.y, pcb.MultiBadMark[i].MarkNo);
                }
            }

            if (pcb.BadMarkUsage == 5 || pcb.BadMarkUsage == 6)
            {
                int iCount = 0;
                for (int i = 1; i <= blockNo; i++)
                {
                    // Each block starts with a line of its own number.
                    Line(i);
                    for (int j = 1; j <= pcb.NoSectionPerBlock; j++)
                    {
                        OffSetMark m = pcb.MultiSectionBadMark[iCount++];
                        Line(m.offset.x, m.offset.y, m.MarkNo);
                    }
                }
            }

            if (pcb.OffsetUse == 3)
            {
                for (int i = 0; i < pcb.NoSectionPerBlock * 2; i++)
                {
                    OffSetMark m = pcb.MultiSectionFidutial[i];
                    Line(m.InsMethod, m.MarkNo, m.offset.x, m.offset.y);
                }
            }

            if (pcb.OffsetUse == 4)
            {
                // Two rows per fiducial group, taken from GroupFidutialMark in index order.
                for (int i = 0; i < pcb.GroupFiducialNo * 2; i++)
                {
                    OffSetMark m = pcb.GroupFidutialMark[i];
                    Line(m.InsMethod, m.MarkNo, m.offset.x, m.offset.y);
                }
            }

            if (pcb.UseZHMD == 1)
            {
                // Each ZHMD row starts with its 1-based position number, followed by the offset
                // and the EXE flag.
                for (int i = 0; i < pcb.ZHMDPosNo; i++)
                {
                    ZHMDOrigin z = pcb.ZHMDOrg[i];
                    Line(i + 1, z.offset.x, z.offset.y, z.offset.r, z.offset.z, z.EXE);
                }
            }
            m_Writer.WriteLine("@ENDPWBINFO");
        }

        private void WritePickData()
        {
            m_Writer.WriteLine("@STARTPICKDATA");
            // Each pick is written as two rows; pickData must hold at least PickNo entries.
            for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
            {
                // In the second row CompDBNo is zero-padded to six digits before DBNo sees it, so
                // 5123 becomes "005123" and stays as is, while 105001 becomes "106001".
                PickData p = Global.g_JobData.pickData[i];
                Line(p.Index, p.FeederNo, Text(p.Name), p.AssingFeedNo, p.NextFeed, p.Use, p.Type,
                    p.Pos.x, p.Pos.y, p.Pos.r, p.Pos.z, p.SimulPick, p.ReelType, p.ZSpeed,
                    p.Pick2StepMotion, p.Place2StepMotion, p.PickDownMotionHeight, p.PickUpMotionHeight,
                    p.PlaceDownMotionHeight, p.PlaceUpMotionHeight, p.PickDownMotionRatio, p.PickUpMotionRatio,
                    p.PlaceDownMotionRatio, p.PlaceUpMotionRatio);
                // XY speed is kept in tens; field 20 is not read.
                Line(p.FNormal.Pitch, p.FNormal.PickContDly, p.XYSpeed / 10, p.FTray.WastePos,
                    p.FTray.Pitch.x, p.FTray.Pitch.y, p.FTray.Total.x, p.FTray.Total.y, p.FTray.Current.x, p.FTray.Current.y,
                    p.FTray.Shuttle, DBNo(p.CompDBNo.ToString("D6")), Text(p.BarCodeStr), p.VANO, p.CameraType, p.Devide,
                    p.CompWidth, p.CompLength, p.CompHeight, Text(p.MachineSide), 0, Bool(p.AutoTeach),
                    p.AutoTeachOffsetX, p.AutoTeachOffsetY, p.HoleSize, p.iInteelliFeederType);
            }
            m_Writer.WriteLine("@ENDPICKDATA");
        }

        private void WritePlaceData()
        {
            m_Writer.WriteLine("@STARTPLACEDATA");
            // Each placement is one row; both PartMark entries are read, so PartMark needs at
            // least two.
            for (int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
            {
                PlaceData p = Global.g_JobData.placeData[i];
                Line(p.Index, p.Table, p.Step, Text(p.LocID), Text(p.Name), p.Pos.Org.x, p.Pos.Org.y, p.Pos.Org.r,
                    p.Pos.exe, p.FeedIndex, p.Block, p.Head, p.NozzleNo, p.NozzleType, p.PickOrder, p.PlaceOrder,
                    p.CamNo, p.ChkPos, p.PartMark[0].offset.x, p.PartMark[0].offset.y, p.PartMark[0].MarkNo,
                    p.PartMark[1].offset.x, p.PartMark[1].offset.y, p.PartMark[1].MarkNo,
                    Text(p.machSide), Text(p.FoxStep), p.Section, p.PartMark[0].InsMethod, p.PartMark[1].InsMethod);
            }
            m_Writer.WriteLine("@ENDPLACEDATA");
        }

        private void WriteMarkData()
        {
            m_Writer.WriteLine("@STARTMARKDATA");
            for (int i = 0; i < Global.g_JobData.options.MarkNo; i++)
            {
                MarkData m = Global.g_JobData.markData[i];
                // Only Name and State go through Text; every other field is written as its raw
                // value.
                Line(m.MarkNo, Text(m.Name), m.Type, m.Color, m.Win.x1, m.Win.y1, m.Win.x2, m.Win.y2,
                    m.Threshold, m.ThresMethod, m.Tolerance, m.InspectMethod, m.LEDLevel, m.Area,
                    m.D1, m.D2, m.W1, m.W2, m.A1, m.A2, Text(m.State), m.LEDLevelA, m.LEDLevelB,
                    m.ColorCameraRed, m.ColorCameraGreen, m.ColorCameraBlue);
            }
            m_Writer.WriteLine("@ENDMARKDATA");

            // The LED levels A and B are read back from here.
            m_Writer.WriteLine("@STARTMARKEXTEN");
            // Same count and order as MARKDATA, so row i here belongs to mark i there.
            for (int i = 0; i < Global.g_JobData.options.MarkNo; i++)
            {
                Line(Global.g_JobData.markData[i].LEDLevelA, Global.g_JobData.markData[i].LEDLevelB);
            }
            m_Writer.WriteLine("@ENDMARKEXTEN");
        }

        private void WriteParameter()
        {
            ParameterData pd = Global.g_JobData.parameterData;
            m_Writer.WriteLine("@STARTPARAMETER");
            // Only the model name and parameter number are text fields; the rest are written as
            // raw values.
            Line(Text(pd.ModelNameOfPRG), Text(pd.ParameterNum), pd.BeltMidTime, pd.BeltStopDelay,
                pd.DualMarkCheckLoop, pd.FirstMarkUse, pd.SingleMarkCheck, pd.RunTimeCamera);
            m_Writer.WriteLine("@ENDPARAMETER");
        }

        private void WritePartData()
        {
            m_Writer.WriteLine("@STARTPARTDATA");
            // The row count is fixed by Define.PartDataCount, not by an options count, and each
            // row starts with its loop index; partData must have that many entries.
            for (int i = 0; i < Define.PartDataCount; i++)
            {
                PartData pd = Global.g_JobData.partData[i];
                // Spaces become "~", CR becomes "$" and LF becomes "@", so a CRLF ends up as "$@",
                // the same marker the PWB description uses.
                string desc = (pd.Description ?? string.Empty).Replace(" ", "~").Replace("\r", "$").Replace("\n", "@");
                Line(i, Text(pd.PartName), DBNo(pd.PackageNo), Text(pd.PackageName), Text(pd.FeederType), Text(pd.ReelType),
                    Text(pd.FeederNo), Text(pd.FeederIndexPitch), Text(pd.Barcode), pd.PickUpTheta, pd.Z_Height, Text(desc));

                // The suction level check of the part's pick follows the fixed columns.
                PickData pick = FindPick(pd.PartName);
                // A part with no matching pick, or one with SLC_Use false, gets flag 0. Without a
                // pick, all its threshold values are 0 as well.
                string slc = "#SuctionLCheck::= " + ((pick != null && pick.SLC_Use) ? 1 : 0);
                // Twenty pairs of pick and place thresholds follow the flag, interleaved, so the
                // marker is followed by 41 numbers; both SLC arrays need at least 20 entries.
                for (int k = 0; k < 20; k++)
                {
                    slc += " " + (pick != null ? pick.SLC_ThresholdPick[k] : 0) + " " + (pick != null ? pick.SLC_ThresholdPlace[k] : 0);
                }
                // The second row of the part is built with Row and written directly so that the
                // suction-check text can be appended after one space.
                m_Writer.WriteLine(WriteCaldetorJob.Row(Text(pd.XY_Speed), Text(pd.Z_Speed), pd.Pick_Delay, pd.Quantity,
                    Text(pd.Inventory), pd.BlowTime, pd.PickTime, pd.PlaceTime, Text(pd.R_Speed), pd.PickRetry,
                    Bool(pd.CoplanUsage), pd.CoplanTolerance, Bool(pd.FluxUsage), pd.ZHMDPos, pd.ZHMDHeightOffset,
                    pd.Pick2StepMotion, pd.Place2StepMotion, pd.PickDownMotionHeight, pd.PickUpMotionHeight,
                    pd.PlaceDownMotionHeight, pd.PlaceUpMotionHeight, pd.PickDownMotionRatio, pd.PickUpMotionRatio,
                    pd.PlaceDownMotionRatio, pd.PlaceUpMotionRatio, pd.ZHMDXOffset, pd.ZHMDYOffset) + " " + slc);
            }
            m_Writer.WriteLine("@ENDPARTDATA");
        }

        private PickData FindPick(string partName)
        {
            // Linear scan; the first pick whose name matches wins, so later picks with the same
            // name are never used.
            for (int j = 0; j < Global.g_JobData.options.PickNo; j++)
            {
                // The comparison trims and ignores case on both sides; a null part name never
                // matches.
                if (partName != null && Global.g_JobData.pickData[j].Name.ToUpper().Trim() == partName.ToUpper().Trim())
                    return Global.g_JobData.pickData[j];
            }
            return null;
        }

        private void WriteDBInfo()
        {
            DBInfoData db = Global.g_JobData.dbinfoData;
            m_Writer.WriteLine("@STARTDBINFO");
            // Stick, tray and pattern libraries are not exported (CreatePartData leaves them at 0).
            Line(db.ccsNo, db.scsNo, db.bgaNo, db.cnnNo, db.oddNo, 0, 0, 0);
            m_Writer.WriteLine("@ENDDBINFO");
        }

        private void WritePackages()
        {
            DBInfoData db = Global.g_JobData.dbinfoData;

            // Every section's tags are written even when its count is 0, so an empty section is
            // just the start and end tags.
            m_Writer.WriteLine("@STARTCCS");
            // The index restarts at 0 in each section; only the CCS call asks for the swapped
            // number.
            for (int i = 0; i < db.ccsNo; i++) WriteLeadPackage(Global.g_JobData.ccsData[i], i, true);
            m_Writer.WriteLine("@ENDCCS");

            m_Writer.WriteLine("@STARTSCS");
            for (int i = 0; i < db.scsNo; i++) WriteLeadPackage(Global.g_JobData.scsData[i], i, false);
            m_Writer.WriteLine("@ENDSCS");

            m_Writer.WriteLine("@STARTBGA");
            for (int i = 0; i < db.bgaNo; i++) WriteBGA(Global.g_JobData.bgaData[i], i);
            m_Writer.WriteLine("@ENDBGA");

            m_Writer.WriteLine("@STARTCNN");
            for (int i = 0; i < db.cnnNo; i++) WriteLeadPackage(Global.g_JobData.cnnData[i], i, false);
            m_Writer.WriteLine("@ENDCNN");

            m_Writer.WriteLine("@STARTODD");
            for (int i = 0; i < db.oddNo; i++) WriteODD(Global.g_JobData.oddData[i], i);
            m_Writer.WriteLine("@ENDODD");
        }

        /// <summary>
        /// First line of a package: index, number, name and the comment as the rest of the line.
        /// </summary>
        private void WritePackageHead(int index, string dbNo, string packageName, string packageType, string comment)
        {
            // The comment goes through Text with a space as the replacement, so its spaces are
            // kept; because it comes after the fixed fields, that does not shift them.
            m_Writer.WriteLine(WriteCaldetorJob.Row(index, dbNo, WriteCaldetorJob.Text(packageName, "~"), Text(packageType))
                + " " + WriteCaldetorJob.Text(comment, " "));
        }

        /// <summary>
        /// CCS, SCS and CNN packages share one layout; only CCS numbers are kept swapped.
        /// </summary>
        private void WriteLeadPackage(Data d, int index, bool swapNo)
        {
            // With swapNo false the number only goes through Text, so SCS and CNN numbers are
            // written as stored.
            WritePackageHead(index, swapNo ? DBNo(d.DBNo) : Text(d.DBNo), d.PackageName, d.PackageType, d.Comment);
            // After the head come three rows: the outline and lead counts and lengths; the lead
            // widths, pitches, feet, polarity, lights and speeds; and the handling and vision
            // settings.
            Line(Text(d.LeadType), d.CLength, d.Width, d.Height, Text(d.NozzleID), d.NoLeftLead, d.NoRightLead, d.NoUpLead, d.NoDownLead,
                d.LLeadLeng, d.RLeadLeng, d.ULeadLeng, d.DLeadLeng);
            Line(d.LLeadWid, d.RLeadWid, d.ULeadWid, d.DLeadWid, d.LLeadPitch, d.RLeadPitch, d.ULeadPitch, d.DLeadPitch,
                d.LLeadFootLeng, d.RLeadFootLeng, d.ULeadFootLeng, d.DLeadFootLeng, Text(d.Polarity), d.LightDown, d.LightSide,
                Text(d.XY_Speed), Text(d.Z_Speed));
            Line(d.Z_Force, Text(d.FeederType), Text(d.ReelType), d.PushCount, Text(d.Image), Bool(d.Training), Text(d.CameraType),
                d.VisionOption, d.LSTolerance, Text(d.Deleted), Text(d.CameraBracket), d.BlowTime, d.PickTime, d.PlaceTime,
                d.SizeTolerance, Text(d.SUBSECTION_KEY), Bool(d.AutoTeach), d.AutoTeachOffsetX, d.AutoTeachOffsetY, d.HoleSize);
        }

        private void WriteBGA(BGAData d, int index)
        {
            // BGA numbers are not swapped.
            WritePackageHead(index, Text(d.DBNo), d.PackageName, d.PackageType, d.Comment);
            Line(Text(d.LeadType), d.CLength, d.Width, d.Height, Text(d.NozzleID), d.BallNoY, d.BallNoX, d.BallRadius,
                d.BallPitchX, d.BallPitchY, d.BallHeight, d.BallXTolerance, d.BallYTolerance);
            Line(d.GridType, d.GridAngle, d.GridAngleTolerance, d.GridLocX, d.GridLocXTolerance, d.GridLocY, d.GridLocYTolerance,
                Text(d.Polarity), d.LightDown, d.LightSide, Text(d.XY_Speed), Text(d.Z_Speed), d.Z_Force, Text(d.FeederType),
                Text(d.ReelType), d.PushCount, Text(d.Image));
            // The MissingBall flag is written here, but the grid below is written whatever its
            // value.
            Line(Bool(d.Training), Text(d.CameraType), d.VisionOption, d.LSTolerance, Text(d.Deleted), Bool(d.MissingBall));
            Line(Text(d.CameraBracket), d.BlowTime, d.PickTime, d.PlaceTime, d.SizeTolerance, Text(d.SUBSECTION_KEY),
                Bool(d.AutoTeach), d.AutoTeachOffsetX, d.AutoTeachOffsetY, d.HoleSize);
            // One line per ball row, one character per column, '1' for a missing ball.
            for (int j = 0; j < d.BallNoY; j++)
            {
                // A row missing from arMissingBall, or an empty one, becomes BallNoX zeros, with
                // at least one: BallNoX 4 gives "0000", and BallNoX 0 gives "0". A given row is
                // trimmed, but its length is not checked against BallNoX.
                string row = (d.arMissingBall != null && j < d.arMissingBall.Count) ? Convert.ToString(d.arMissingBall[j]) : null;
                m_Writer.WriteLine(string.IsNullOrEmpty(row) ? new string('0', Math.Max(d.BallNoX, 1)) : row.Trim());
            }
        }

        private void WriteODD(ODDData d, int index)
        {
            WritePackageHead(index, Text(d.DBNo), d.PackageName, d.PackageType, d.Comment);
            // The ODD head row is followed by the outline row, then two rows for each side in the
            // order L, R, U, D.
            Line(Text(d.LeadType), d.CLength, d.Width, d.Height, Text(d.NozzleID));
            // The first row of a side holds its group count and groups 1 and 2 with the pitches
            // between groups; the second row holds groups 3 and 4.
            Line(d.LLeadGroups, d.LLeadNo1, d.LLeadLeng1, d.LLeadWid1, d.LLeadPitch1, d.LLeadFootLeng1, d.LGroupPitch1_2,
                d.LLeadNo2, d.LLeadLeng2, d.LLeadWid2, d.LLeadPitch2, d.LLeadFootLeng2, d.LGroupPitch2_3);
            Line(d.LLeadNo3, d.LLeadLeng3, d.LLeadWid3, d.LLeadPitch3, d.LLeadFootLeng3, d.LGroupPitch3_4,
                d.LLeadNo4, d.LLeadLeng4, d.LLeadWid4, d.LLeadPitch4, d.LLeadFootLeng4);
            Line(d.RLeadGroups, d.RLeadNo1, d.RLeadLeng1, d.RLeadWid1, d.RLeadPitch1, d.RLeadFootLeng1, d.RGroupPitch1_2,
                d.RLeadNo2, d.RLeadLeng2, d.RLeadWid2, d.RLeadPitch2, d.RLeadFootLeng2, d.RGroupPitch2_3);
            Line(d.RLeadNo3, d.RLeadLeng3, d.RLeadWid3, d.RLeadPitch3, d.RLeadFootLeng3, d.RGroupPitch3_4,
                d.RLeadNo4, d.RLeadLeng4, d.RLeadWid4, d.RLeadPitch4, d.RLeadFootLeng4);
            Line(d.ULeadGroups, d.ULeadNo1, d.ULeadLeng1, d.ULeadWid1, d.ULeadPitch1, d.ULeadFootLeng1, d.UGroupPitch1_2,
                d.ULeadNo2, d.ULeadLeng2, d.ULeadWid2, d.ULeadPitch2, d.ULeadFootLeng2, d.UGroupPitch2_3);
            Line(d.ULeadNo3, d.ULeadLeng3, d.ULeadWid3, d.ULeadPitch3, d.ULeadFootLeng3, d.UGroupPitch3_4,
                d.ULeadNo4, d.ULeadLeng4, d.ULeadWid4, d.ULeadPitch4, d.ULeadFootLeng4);
            Line(d.DLeadGroups, d.DLeadNo1, d.DLeadLeng1, d.DLeadWid1, d.DLeadPitch1, d.DLeadFootLeng1, d.DGroupPitch1_2,
                d.DLeadNo2, d.DLeadLeng2, d.DLeadWid2, d.DLeadPitch2, d.DLeadFootLeng2, d.DGroupPitch2_3);
            Line(d.DLeadNo3, d.DLeadLeng3, d.DLeadWid3, d.DLeadPitch3, d.DLeadFootLeng3, d.DGroupPitch3_4,
                d.DLeadNo4, d.DLeadLeng4, d.DLeadWid4, d.DLeadPitch4, d.DLeadFootLeng4);
            // The fields shared with the other package kinds close the ODD package on one row.
            Line(Text(d.Polarity), d.LightDown, d.LightSide, Text(d.XY_Speed), Text(d.Z_Speed), d.Z_Force, Text(d.FeederType),
                Text(d.ReelType), d.PushCount, Text(d.Image), Bool(d.Training), Text(d.CameraType), d.VisionOption, d.LSTolerance,
                Text(d.Deleted), Text(d.CameraBracket), d.BlowTime, d.PickTime, d.PlaceTime, d.SizeTolerance,
                Text(d.SUBSECTION_KEY), Bool(d.AutoTeach), d.AutoTeachOffsetX, d.AutoTeachOffsetY, d.HoleSize);
        }

        private void WriteFoxOption()
        {
            PCBData pcb = Global.g_JobData.pcbData;
            m_Writer.WriteLine("@STARTFOXOPTION");
            // The M2 origin is followed by two M2 offset-mark rows, using indexes 0 and 1 only.
            Line(pcb.PWBOrg_M2.x, pcb.PWBOrg_M2.y);
            Line(pcb.OffMark_M2[0].MarkNo, pcb.OffMark_M2[0].offset.x, pcb.OffMark_M2[0].offset.y);
            Line(pcb.OffMark_M2[1].MarkNo, pcb.OffMark_M2[1].offset.x, pcb.OffMark_M2[1].offset.y);
            // The count arrays are written as pairs, indexes 0 and 1 of each.
            Line(pcb.PickNoCount[0], pcb.PickNoCount[1], pcb.PlaceNoCount[0], pcb.PlaceNoCount[1], pcb.PlaceStepCount[0], pcb.PlaceStepCount[1]);
            Line(pcb.MaxPartHeight_M2);
            // Only UseLane[0] is written; JobFilePattern is written as two entries.
            Line(pcb.CrossMode[0], pcb.CrossMode[1], pcb.FrontWork, pcb.bTwoStep, pcb.PWBOriginBasePosition, pcb.UseLane[0],
                pcb.JobFilePattern[0], pcb.JobFilePattern[1]);
            m_Writer.WriteLine("@ENDFOXOPTION");
        }

        /// <summary>
        /// Part sizes per feeder; they replace the package sizes when the job is read back.
        /// </summary>
        private void WritePackageSize()
        {
            m_Writer.WriteLine("@STARTPACKAGESIZE");
            // One row per pick, keyed by feeder number and pick index i.
            for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
            {
                PickData p = Global.g_JobData.pickData[i];
                // The three flags are written as 1/0, not with Bool.
                Line(p.FeederNo, i, p.CompLength, p.CompWidth, p.CompHeight,
                    p.IsValueFromDB ? 1 : 0, p.IsNeedFeeding ? 1 : 0, p.IsUserDefinedSize ? 1 : 0);
            }
            m_Writer.WriteLine("@ENDPACKAGESIZE");
        }
    }
}
