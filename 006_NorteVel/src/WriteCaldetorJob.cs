using System;
using System.IO;
using System.Windows.Forms;

namespace NorteVel
{
    /// <summary>
    /// Writes Global.g_JobData as a sectioned .ssc job file, the counterpart of ReadCaldetorJob:
    /// each section between $START&lt;name&gt; and $END&lt;name&gt;, one row per line, fields separated by
    /// spaces. Spaces inside names are written as "$@" (group and type names as "_"), and an
    /// empty name as "(null)", so every row keeps its field count.
    /// </summary>
    public class WriteCaldetorJob
    {
        public WriteCaldetorJob()
        {
        }

        /// <summary>
        /// Writes the job to Define.JobFileName and clears the unsaved flag. Returns false and
        /// shows the error when the file cannot be written.
        /// </summary>
        public bool WriteJob()
        {
            if (Define.JobFileName == string.Empty)
            {
                return SaveAsWriteJobFile();
            }
            if (!WriteJobFile(Define.JobFileName))
            {
                return false;
            }
            Define.bSave = false;
            return true;
        }

        /// <summary>
        /// Asks for a .ssc name, writes the job there and makes it the open job file. Returns
        /// false when the operator cancels or the file cannot be written.
        /// </summary>
        public bool SaveAsWriteJobFile()
        {
            bool bRtn = false;
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "SSC File|*.ssc";
            save.DefaultExt = ".ssc";
            if (Define.JobFileName != string.Empty)
            {
                save.InitialDirectory = Path.GetDirectoryName(Define.JobFileName);
                save.FileName = Path.GetFileNameWithoutExtension(Define.JobFileName);
            }
            if (save.ShowDialog() == DialogResult.OK)
            {
                string fileName = save.FileName;
                if (Path.GetExtension(fileName).ToUpper() != ".SSC")
                {
                    fileName = Path.ChangeExtension(fileName, ".ssc");
                }
                if (WriteJobFile(fileName))
                {
                    Define.JobFileName = fileName;
                    Define.bSave = false;
                    bRtn = true;
                }
            }
            save.Dispose();
            return bRtn;
        }

        /// <summary>
        /// Writes every section ReadCaldetorJob reads: OPTION, PCB, ARRAY, FIDUCIAL, PICK, PLACE,
        /// MARK and ETC.
        /// </summary>
        public bool WriteJobFile(string fileName)
        {
            JobData job = Global.g_JobData;
            try
            {
                using (StreamWriter sw = new StreamWriter(new FileStream(fileName, FileMode.Create, FileAccess.Write), System.Text.Encoding.Default))
                {
                    sw.WriteLine("$STARTOPTION");
                    WriteRow(sw, job.options.VoidNo, job.options.BlockNo, job.options.PickNo, job.options.PlaceNo, job.options.MarkNo);
                    sw.WriteLine("$ENDOPTION");

                    PCBData pcb = job.pcbData;
                    sw.WriteLine("$STARTPCB");
                    WriteRow(sw, pcb.Width, pcb.Length, pcb.Height, pcb.Shape, pcb.FixMethod,
                        pcb.NoBlock, pcb.BlkRowNo, pcb.BlkColNo, pcb.BlkPitch.x, pcb.BlkPitch.y, pcb.BlkRun,
                        pcb.OffsetUse, pcb.BadMarkUsage, pcb.PickRetry, pcb.MaxPartHeight, pcb.PCBOrg.x, pcb.PCBOrg.y);
                    sw.WriteLine("$ENDPCB");

                    sw.WriteLine("$STARTARRAY");
                    for (int i = 0; i < job.options.BlockNo; i++)
                    {
                        BlockInfo blk = pcb.BlkInfo[i];
                        WriteRow(sw, blk.Index, blk.Org.x, blk.Org.y, blk.Org.r, blk.exe);
                    }
                    sw.WriteLine("$ENDARRAY");

                    // The board always carries two fiducials (CPCBDrawInfo.FidInfos); they are
                    // written once the job has marks.
                    sw.WriteLine("$STARTFIDUCIAL");
                    if (Define.bFiducial)
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            OffSetMark fid = pcb.MarkInfo[i];
                            WriteRow(sw, i + 1, fid.offset.x, fid.offset.y, fid.MarkNo);
                        }
                    }
                    sw.WriteLine("$ENDFIDUCIAL");

                    sw.WriteLine("$STARTPICK");
                    for (int i = 0; i < job.options.PickNo; i++)
                    {
                        PickData pick = job.pickData[i];
                        string row = Row(pick.Index, Text(pick.Group, "_"), Text(pick.SubGroup, "_"), Text(pick.PackType, "_"),
                            Text(pick.Name, "$@"), Text(pick.PackageName, "$@"), pick.FeederNo, pick.NextFeed, pick.Use, pick.Type,
                            pick.Pos.x, pick.Pos.y, pick.Pos.r, pick.Pos.z, pick.ReelType);
                        // Tray feeders (types 9 to 11) carry the tray name as a 16th field.
                        if (pick.Type == 9 || pick.Type == 10 || pick.Type == 11)
                        {
                            row += " " + Text(pick.TrayName, "$@");
                        }
                        sw.WriteLine(row);
                    }
                    sw.WriteLine("$ENDPICK");

                    sw.WriteLine("$STARTPLACE");
                    for (int i = 0; i < job.options.PlaceNo; i++)
                    {
                        PlaceData place = job.placeData[i];
                        WriteRow(sw, place.Index, place.Step, Text(place.LocID, "$@"), place.Pos.Org.x, place.Pos.Org.y, place.Pos.Org.r,
                            place.Pos.exe, place.FeedIndex, place.Block, place.Head, place.NozzleNo, place.NozzleType,
                            place.PickOrder, place.PlaceOrder, place.CamNo, place.ChkPos, Text(place.Name, "$@"));
                    }
                    sw.WriteLine("$ENDPLACE");

                    sw.WriteLine("$STARTMARK");
                    for (int i = 0; i < job.options.MarkNo; i++)
                    {
                        MarkData mark = job.markData[i];
                        WriteRow(sw, mark.MarkNo, mark.Type, Text(mark.Name, "$@"), mark.Color, mark.Win.x1, mark.Win.y1, mark.Win.x2, mark.Win.y2,
                            mark.Threshold, mark.ThresMethod, mark.Tolerance, mark.InspectMethod, mark.LEDLevel, mark.Area,
                            mark.D1, mark.D2, mark.W1, mark.W2, mark.A1, mark.A2, mark.LEDLevelA, mark.LEDLevelB, Text(mark.State, "$@"));
                    }
                    sw.WriteLine("$ENDMARK");

                    sw.WriteLine("$STARTETC");
                    WriteRow(sw, pcb.angle);
                    sw.WriteLine("$ENDETC");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A name as one field: spaces become the given token, null or empty becomes "(null)".
        /// </summary>
        internal static string Text(string value, string space)
        {
            if (value == null || value.Trim() == string.Empty)
                return "(null)";
            return value.Trim().Replace(" ", space);
        }

        /// <summary>
        /// Fields separated by one space; floats in their round-trip form.
        /// </summary>
        internal static string Row(params object[] fields)
        {
            string[] texts = new string[fields.Length];
            for (int i = 0; i < fields.Length; i++)
            {
                if (fields[i] is float)
                    texts[i] = ((float)fields[i]).ToString("R");
                else
                    texts[i] = Convert.ToString(fields[i]);
            }
            return string.Join(" ", texts);
        }

        private static void WriteRow(StreamWriter sw, params object[] fields)
        {
            sw.WriteLine(Row(fields));
        }
    }
}
