/*
 * Provides the property-grid helpers for pick and part editing and loads a Climber job file into
 * the shared job data. PartEditor and FeederEditor open modal dialogs, and they write their
 * results back into global state (Define.g_PackageArray, Define.partEditType, Global.g_JobData).
 * The two StringConverter subclasses turn string properties into fixed drop-down lists.
 * ClimberJobFile.OpenFile reads the file line by line with a section state machine. Each data line
 * becomes one Clm* object, which is appended to the matching ArrayList of Global.g_ClmJobData (a
 * ClimberJobData). A version below 5 stops the load and is reported as a failure.
 */
using System;
using System.Collections;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Data;
using System.Drawing.Design;
using System.IO;
using System.Text;
using System.ComponentModel;
namespace NorteVel
{
    /// <summary>
    /// Property-grid editor that opens the device editor for a part type and returns the first
    /// value it reports, also filling Define.g_PackageArray for other code to read.
    /// </summary>
    class PartEditor : UITypeEditor
    {
        /// <summary>
        /// Modal style makes the property grid show an ellipsis button that calls EditValue.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        /// <summary>
        /// Returns the incoming value unchanged unless the device editor is opened, confirmed and
        /// returns at least one item.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Nothing is edited when the host supplies no Windows Forms editor service, for
            // example outside a property grid.
            if ((IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService)) != null)
            {
                DataTable dt = new DataTable();
                // The current property value is used as the key for the part-type lookup, and the
                // first row's SUBGROUP and CODE choose which device editor is opened.
                dt = Global.g_DB.SelectPartType(value.ToString());
                string SubGroup = dt.Rows[0]["SUBGROUP"].ToString();
                string Code = dt.Rows[0]["CODE"].ToString();
                DeviceDll.CDevice device = new DeviceDll.CDevice();
                ArrayList rtn = new ArrayList();
                
                // OpenEditDevice returning true is the only path that touches the shared package
                // array and edit flag.
                if (device.OpenEditDevice(SubGroup, Code) == true)
                {
                    // The package array is cleared before the result is read, so after a confirmed
                    // edit it holds only this edit's items, or stays empty if the device returned
                    // nothing.
                    Define.g_PackageArray.Clear();
                    rtn = device.ReturnValue();
                    // A non-empty result is read as at least three items: item 0 becomes the new
                    // property value, and items 0 to 2 are copied in order into g_PackageArray.
                    if (rtn.Count != 0)
                    {
                        value = rtn[0];
                        Define.g_PackageArray.Add(rtn[0]);
                        Define.g_PackageArray.Add(rtn[1]);
                        Define.g_PackageArray.Add(rtn[2]);
                    }
                    // partEditType is set to 1 whenever OpenEditDevice returned true, even when
                    // the result list was empty and the value did not change.
                    Define.partEditType = 1;
                    rtn.Clear();
                }
                // The device object is disposed on both the confirmed and the cancelled path.
                device.Dispose();
                
            }
            return value;
        }
    }
    /// <summary>
    /// Limits a string property to the entries of Define.Percent and shows them as a drop-down
    /// list.
    /// </summary>
    public class PercentConverter : StringConverter
    {
        /// <summary>
        /// Returning true makes the property grid ask GetStandardValues for a list.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        /// <summary>
        /// Exclusive means the user can only pick an entry from the list and cannot type free text.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
        /// <summary>
        /// The list is rebuilt from Define.Percent on each request, so changes to that collection
        /// show up the next time the drop-down opens.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new TypeConverter.StandardValuesCollection(Define.Percent);
        }
    }
    /// <summary>
    /// Property-grid editor for a pick entry's feeder: it opens EditFeederData for that pick and,
    /// on OK, shows the feeder type name.
    /// </summary>
    class FeederEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        /// <summary>
        /// The edited object must be a CPickProperty, because its Index selects the entry in
        /// Global.g_JobData.pickData.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if ((IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService)) != null)
            {
                // CPickProperty.Index is one-based and pickData is zero-based, so Index 1 maps to
                // pickData[0].
                int index = ((CPickProperty)context.Instance).Index-1;
                EditFeederData frm = new EditFeederData();
                frm.Init(Global.g_JobData.pickData[index].FeederNo);
                // On Cancel or any result other than OK, the original value is returned unchanged.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Type is read from pickData after the dialog has closed, so the name reflects
                    // the job data as it stands then, mapped through the Define.FeederType table.
                    value = Define.FeederType[Global.g_JobData.pickData[index].Type];
                }
                frm.Dispose();
            }
            return value;
        }
    }
    /// <summary>
    /// Restricts a string property to the two fixed choices "Yes" and "No", with no free text
    /// allowed.
    /// </summary>
    public class YesOrNoConvert : StringConverter
    {
        /// <summary>
        /// The array order sets the order of the drop-down entries.
        /// </summary>
        string[] arYesNo = { "Yes", "No" };
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Returns the same two-entry collection on every call, whatever the context.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(
                           ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(arYesNo);
        }
    }

    /// <summary>
    /// Loader for Climber job files; it has no state of its own, and all parsed data goes into
    /// Global.g_ClmJobData.
    /// </summary>
    class ClimberJobFile
    {
        
        public ClimberJobFile()
        {
            
        }
        public bool OpenFile(string fileName)
        {
            int index = 0;
            string stTmp = string.Empty;
            ClmFilter filter = ClmFilter.UNKNOWN;

            // The job data is cleared before the existence check, so even a call that fails on a
            // missing file leaves the earlier job data cleared.
            ClimberDataClear.ClearJobData();
         
            FileInfo fi = new FileInfo(fileName);
           
            if (!fi.Exists)
            {
                MessageBox.Show("File is not Exists");
                return false;
            }

            // Encoding.Default is the platform's default text encoding, so names in the file are
            // decoded with that code page.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs, Encoding.Default);
            string[] stDatas = new string[500];


            bool filterUse = false;
            bool compNameEquip = true;

            // CJobFile.ReadOneLine returns the next line as an array of tokens, and returns null
            // at the end of the stream, which ends the loop.
            stDatas = CJobFile.ReadOneLine(sr);

            try
            {
                // Each pass classifies the first token, then parses the line if it is data, then
                // reads the next line.
                while (stDatas != null)
                {
                    // Start markers set the current section and end markers reset it to UNKNOWN;
                    // for every marker line filterUse is false, so no data is parsed from it.
                    switch (stDatas[0])
                    { 
                        case "@STARTVERSION":
                            filter = ClmFilter.VERSION;
                            filterUse = false;
                            break;
                        case "@ENDVERSION":
                            filter = ClmFilter.UNKNOWN;
                            filterUse = false;
                            break;
                        case "@STARTWRITER":
                            filter = ClmFilter.WRITER;
                            filterUse = false;
                            break;
                        case "@ENDWRITER":
                            filter = ClmFilter.UNKNOWN;
                            filterUse = false;
                            break;
                        case "@STARTMACHINE":
                            filter = ClmFilter.MACHINE;
                            filterUse = false;
                            break;
                        case "@ENDMACHINE":
                            filter = ClmFilter.UNKNOWN;
                            filterUse = false;
                            break;
                        case "@STARTBOARD":
                            filter = ClmFilter.BOARD;
                            filterUse = false;
                            break;
                        case "@ENDBOARD":
                            filter = ClmFilter.UNKNOWN;
                            filterUse = false;
                            break;
                        case "@STARTARRAY":
                            filter = ClmFilter.ARRAY;
                            filterUse = false;
                            break;
                        case "@ENDARRAY":
                            filter = ClmFilter.UNKNOWN;
                            filterUse = false;
                            break;
                        case "@STARTFIDUCIAL":
                            filter = ClmFilter.FIDUCIAL;
                            filterUse = false;
                            break;
                        case "@ENDFIDUCIAL":
                            filter = ClmFilter.UNKNOWN;
                            filterUse = false;
                            break;
                        case "@STARTCOMPONENT":
                            filter = ClmFilter.COMPONENT;
                            filterUse = false;
                            break;
                        case "@ENDCOMPONENT":
                            filter = ClmFilter.UNKNOWN;
                            filterUse = false;
                            break;
                        case "@STARTLOCATION":
                            filter = ClmFilter.LOCATION;
                            filterUse = false;
                            break;
                        case "@ENDLOCATION":
                            filter = ClmFilter.UNKNOWN;
                            filterUse = false;
                            break;
                        case "@STARTNOZZLEARG":
                            filter = ClmFilter.NOZZLEARG;
                            filterUse = false;
                            break;
                        case "@ENDNOZZLEARG":
                            filter = ClmFilter.UNKNOWN;
                            filterUse = false;
                            break;
                        case "@STARTFEEDERARG":
                            filter = ClmFilter.FEEDERARG;
                            filterUse = false;
                            break;
                        case "@ENDFEEDERARG":
                            filter = ClmFilter.UNKNOWN;
                            filterUse = false;
                            break;
                        case "@STARTTRAYFEEDER":
                            filter = ClmFilter.TRAYFEEDER;
                            filterUse = false;
                            break;
                        case "@ENDTRAYFEEDER":
                            filter = ClmFilter.UNKNOWN;
                            filterUse = false;
                            break;
                        case "@STARTSEQUENCE":
                            filter = ClmFilter.SEQUENCE;
                            filterUse = false;
                            break;
                        case "@ENDSEQUENCE":
                            filter = ClmFilter.UNKNOWN;
                            filterUse = false;
                            break;
                        // Any first token that is not a marker and not the $CLIMBER header marks
                        // the line as data. Data lines found while the section is UNKNOWN match no
                        // case below and are skipped.
                        default:
                            if (stDatas[0] != "$CLIMBER")
                            {
                                filterUse = true;
                            }
                            break;

                    }

                    // filterUse is set again on every line, so it is true only for the line just
                    // classified as data.
                    if (filterUse)
                    {
                        switch (filter)
                        {
                            case ClmFilter.VERSION:
                                // The version section holds a single number. A value of 4, for
                                // example, clears compNameEquip, which makes the loop stop after
                                // this line and the method return false.
                                Global.g_ClmJobData.m_Version.versionNo = Convert.ToInt32(stDatas[0]);
                                if (Global.g_ClmJobData.m_Version.versionNo < 5) compNameEquip = false;
                                break;
                            case ClmFilter.WRITER:
                                Global.g_ClmJobData.m_Writer.writeType = Convert.ToInt32(stDatas[0]);
                                break;
                            // Machine lines have the form number followed by type name. The type
                            // name is taken as one token, unlike the quoted names parsed below.
                            case ClmFilter.MACHINE:
                                ClmMachine machine = new ClmMachine();
                                machine.machineNo = Convert.ToInt32(stDatas[0]);
                                machine.machineTypeName = stDatas[1];
                                Global.g_ClmJobData.arMachine.Add(machine);
                                break;


                            // Board lines start with the PCB id, then a quoted name that may span
                            // several tokens, then seven numeric fields in a fixed order.
                            case ClmFilter.BOARD:
                                index = 0;
                                ClmBoard board = new ClmBoard();

                                board.pcbID = Convert.ToInt32(stDatas[index]);
                                index++;
                                stTmp = string.Empty;
                                string boardName = string.Empty;
                                // Joins tokens with spaces until one ends in a double quote. For
                                // example, the tokens "Main and Board" become "\"Main Board\" ",
                                // and the Trim and Replace calls then give Main Board. A one-token
                                // name such as "B1" ends the loop on its first pass.
                                while (true)
                                {
                                    boardName = boardName + stDatas[index] + " ";
                                    if (stDatas[index].Substring(stDatas[index].Length - 1, 1) == "\"")
                                        break;
                                    index++;
                                }
                                board.boardName = boardName.Trim().Replace("\"", "");
                                // The pre-increment moves past the token that closed the name, so
                                // dualMode is read from the first token after the quoted name.
                                board.dualMode = Convert.ToInt32(stDatas[++index]);
                                board.arraySeq = Convert.ToInt32(stDatas[++index]);
                                board.org.x = Convert.ToSingle(stDatas[++index]);
                                board.org.y = Convert.ToSingle(stDatas[++index]);
                                board.size.x = Convert.ToSingle(stDatas[++index]);
                                board.size.y = Convert.ToSingle(stDatas[++index]);
                                board.minHeight = Convert.ToSingle(stDatas[++index]);
                                Global.g_ClmJobData.arBoard.Add(board);
                                break;

                            // Array lines have five fixed positions: PCB id, array number, then
                            // the x, y and r offsets.
                            case ClmFilter.ARRAY:
                                ClmArray array = new ClmArray();
                                array.pcbID = Convert.ToInt32(stDatas[0]);
                                array.arrayNo = Convert.ToInt32(stDatas[1]);
                                array.offset.x = Convert.ToSingle(stDatas[2]);
                                array.offset.y = Convert.ToSingle(stDatas[3]);
                                array.offset.r = Convert.ToSingle(stDatas[4]);
                                Global.g_ClmJobData.arArray.Add(array);
                                break;

                            // Fiducial lines have eight fixed positions. The last one, the
                            // location name, is a single token and is not joined like quoted
                            // names.
                            case ClmFilter.FIDUCIAL:
                                ClmFiducial fid = new ClmFiducial();
                                fid.pcbID = Convert.ToInt32(stDatas[0]);
                                fid.fidNo = Convert.ToInt32(stDatas[1]);
                                fid.fidType = Convert.ToInt32(stDatas[2]);
                                fid.pos.x = Convert.ToSingle(stDatas[3]);
                                fid.pos.y = Convert.ToSingle(stDatas[4]);
                                fid.size.x = Convert.ToSingle(stDatas[5]);
                                fid.size.y = Convert.ToSingle(stDatas[6]);
                                fid.locName = stDatas[7];

                                Global.g_ClmJobData.arFid.Add(fid);
                                break;
                            
                            // Component lines start with two quoted names, the part name and then
                            // the package name. Each is joined across tokens, and 22 numeric
                            // fields follow in a fixed order.
                            case ClmFilter.COMPONENT:
                                
                                index = 0;
                                ClmComponent comp = new ClmComponent();
                                stTmp = string.Empty;
                                string compName = string.Empty;
                                while(true)
                                {
                                    compName = compName + stDatas[index] + " ";
                                    if (stDatas[index].Substring(stDatas[index].Length-1,1) == "\"")
                                        break;
                                    index++;
                                }
                                comp.partName = compName.Trim().Replace("\"", "");
                                // Moves index from the token that closed the part name to the
                                // first token of the package name.
                                index++;
                                stTmp = string.Empty;
                                string pkgName = string.Empty;
                                while (true)
                                {
                                    pkgName = pkgName + stDatas[index] + " ";
                                    if (stDatas[index].Substring(stDatas[index].Length - 1, 1) == "\"")
                                        break;
                                    index++;
                                }
                                comp.packageName = pkgName.Trim().Replace("\"", "");

                                
                                // From here each field is read from the next token with
                                // pre-increment. The order must match the file exactly, because a
                                // missing token shifts every later field.
                                comp.nozzleTypeNo = Convert.ToInt32(stDatas[++index]);
                                comp.feederType = Convert.ToInt32(stDatas[++index]);
                                
                                comp.feederID = Convert.ToInt32(stDatas[++index]);
                                comp.reelType = Convert.ToInt32(stDatas[++index]);
                                comp.cameraType = Convert.ToInt32(stDatas[++index]);
                                comp.inspectType = Convert.ToInt32(stDatas[++index]);
                                comp.xySpeedLv = Convert.ToInt32(stDatas[++index]);
                                comp.zSpeedLv = Convert.ToInt32(stDatas[++index]);
                                comp.rSpeedLv = Convert.ToInt32(stDatas[++index]);
                                comp.simulPickup = Convert.ToInt32(stDatas[++index]);
                                comp.cameraPos = Convert.ToInt32(stDatas[++index]);
                                comp.wastePos = Convert.ToInt32(stDatas[++index]);
                                comp.use = Convert.ToInt32(stDatas[++index]);
                                comp.maxFeeder = Convert.ToInt32(stDatas[++index]);
                                comp.machineFlag = Convert.ToInt32(stDatas[++index]);
                                comp.heightGroup = Convert.ToInt32(stDatas[++index]);
                                comp.size.X = Convert.ToSingle(stDatas[++index]);
                                comp.size.Y = Convert.ToSingle(stDatas[++index]);
                                comp.size.Z = Convert.ToSingle(stDatas[++index]);
                                comp.supplyR = Convert.ToSingle(stDatas[++index]);
                                comp.pickupDelay = Convert.ToSingle(stDatas[++index]);
                                comp.mountDelay = Convert.ToSingle(stDatas[++index]);
                                Global.g_ClmJobData.arComp.Add(comp);
                                break;
                            // Location lines have the form PCB id, location number, quoted
                            // location name, quoted part name, x, y and r position, then block,
                            // exe and previous machine number.
                            case ClmFilter.LOCATION:
                                index = 0;
                                ClmLocation loc = new ClmLocation();
                                stTmp = string.Empty;
                                string locationName = string.Empty;
                                string locationPartName = string.Empty;

                                loc.pcbID = Convert.ToInt32(stDatas[index]);
                                loc.locNo = Convert.ToInt32(stDatas[++index]);
                                stTmp = string.Empty;
                                index++;
                                while (true)
                                {
                                    locationName = locationName + stDatas[index] + " ";
                                    if (stDatas[index].Substring(stDatas[index].Length - 1, 1) == "\"")
                                        break;
                                    index++;
                                }

                                loc.locName = locationName.Trim().Replace("\"", "");
                                index++;
                                stTmp = string.Empty;
                                while (true)
                                {
                                    locationPartName = locationPartName + stDatas[index] + " ";
                                    if (stDatas[index].Substring(stDatas[index].Length - 1, 1) == "\"")
                                        break;
                                    index++;
                                }
                                loc.partName = locationPartName.Trim().Replace("\"", "");
                                loc.pos.x = Convert.ToSingle(stDatas[++index]);
                                loc.pos.y = Convert.ToSingle(stDatas[++index]);
                                loc.pos.r = Convert.ToSingle(stDatas[++index]);
                                // Block numbers are stored zero-based, so a block value of 1 in
                                // the file is kept as 0.
                                loc.blockNo = Convert.ToInt32(stDatas[++index]) - 1;
                                loc.exe = Convert.ToInt32(stDatas[++index]);
                                loc.preMachineNo = Convert.ToInt32(stDatas[++index]);
                                Global.g_ClmJobData.arLocation.Add(loc);
                                break;

                            // Nozzle lines have five fixed integer positions, starting with the
                            // machine number.
                            case ClmFilter.NOZZLEARG:
                                ClmNozzleArg nozzle = new ClmNozzleArg();
                                nozzle.machineNo = Convert.ToInt32(stDatas[0]);
                                nozzle.ancNo = Convert.ToInt32(stDatas[1]);
                                nozzle.holeNo = Convert.ToInt32(stDatas[2]);
                                nozzle.status = Convert.ToInt32(stDatas[3]);
                                nozzle.nzTypeID = Convert.ToInt32(stDatas[4]);
                                Global.g_ClmJobData.arNoz.Add(nozzle);
                                break;
                            // Feeder lines have four integers (machine, side, lane, status)
                            // followed by a quoted component id that may span several tokens.
                            case ClmFilter.FEEDERARG:
                                index = 0;
                                ClmFeederArg feeder= new ClmFeederArg();
                                feeder.machineNo = Convert.ToInt32(stDatas[index]);
                                feeder.side = Convert.ToInt32(stDatas[++index]);
                                feeder.laneNo = Convert.ToInt32(stDatas[++index]);
                                feeder.status = Convert.ToInt32(stDatas[++index]);
                                stTmp = string.Empty;
                                string compName2 = string.Empty;
                                index++;
                                while (true)
                                {
                                    compName2 = compName2 + stDatas[index] + " ";
                                    if (stDatas[index].Substring(stDatas[index].Length - 1, 1) == "\"")
                                        break;
                                    index++;
                                }
                                feeder.compID = compName2.Trim().Replace("\"", "");
                                Global.g_ClmJobData.arFeed.Add(feeder);
                                break;
                            // Tray feeder lines have four integers, then a component id taken as
                            // one unquoted token and kept without any quote removal.
                            case ClmFilter.TRAYFEEDER:
                                ClmTrayFeeder tray = new ClmTrayFeeder();
                                tray.machineNo = Convert.ToInt32(stDatas[0]);
                                tray.tfID = Convert.ToInt32(stDatas[1]);
                                tray.trayNo = Convert.ToInt32(stDatas[2]);
                                tray.status = Convert.ToInt32(stDatas[3]);
                                tray.compID = stDatas[4];
                                Global.g_ClmJobData.arTF.Add(tray);
                                break;
                            // Sequence lines have 15 fixed integer positions, from the PCB id
                            // through the mount order.
                            case ClmFilter.SEQUENCE:
                                ClmSequence seq = new ClmSequence();
                                seq.pcbID = Convert.ToInt32(stDatas[0]);
                                seq.machineNo = Convert.ToInt32(stDatas[1]);
                                seq.headSide = Convert.ToInt32(stDatas[2]);
                                seq.cycleNo = Convert.ToInt32(stDatas[3]);
                                seq.headNo = Convert.ToInt32(stDatas[4]);
                                seq.locNo = Convert.ToInt32(stDatas[5]);
                                seq.cameraID = Convert.ToInt32(stDatas[6]);
                                seq.ancID = Convert.ToInt32(stDatas[7]);
                                seq.holeID = Convert.ToInt32(stDatas[8]);
                                seq.feederType = Convert.ToInt32(stDatas[9]);
                                seq.feederID = Convert.ToInt32(stDatas[10]);
                                seq.pickUpSide = Convert.ToInt32(stDatas[11]);
                                seq.pickUpNo = Convert.ToInt32(stDatas[12]);
                                seq.pickUpOrder = Convert.ToInt32(stDatas[13]);
                                seq.mountOrder = Convert.ToInt32(stDatas[14]);
                                Global.g_ClmJobData.arSeq.Add(seq);
                                break;
                            default:
                                break;
                        }
                    }

                    // The next line is read before the version check, so the loop stops right
                    // after the line that set compNameEquip to false.
                    stDatas = CJobFile.ReadOneLine(sr);
                    if (!compNameEquip) break;
                }
               
                // The reader is closed here on success and in the catch block on failure. Closing
                // the reader also closes the underlying FileStream.
                sr.Close();
                sr.Dispose();
            }
            catch
            {
                // A conversion or index error on any line lands here. The message names the
                // section being parsed, for example "BOARD Clm Read Error!", and the objects added
                // before the failing line stay in the job data.
                sr.Close();
                sr.Dispose();
                MessageBox.Show(filter.ToString() + " Clm Read Error!");
                return false;
            }
            // The version failure is reported after the reader is closed and, unlike the other
            // failures, goes through Global.MessageOpen with the error style.
            if (!compNameEquip)
            {
                Global.MessageOpen("버젼정보가 일치하지 않습니다.", Define.M_ERROR);
                return false;
            }
            return true;
        }

    }
    /// <summary>
    /// In-memory form of a Climber job. Each ArrayList holds the Clm* objects from one file
    /// section, in file order: machines, boards, arrays, fiducials, components, locations, nozzles,
    /// feeders, tray feeders and sequences.
    /// </summary>
    class ClimberJobData
    {
        public ClmVersion m_Version;
        public ClmWriter m_Writer;

        public ArrayList arMachine = new ArrayList();
        public ArrayList arBoard = new ArrayList();
        public ArrayList arArray = new ArrayList();
        public ArrayList arFid = new ArrayList();
        public ArrayList arComp = new ArrayList();
        public ArrayList arLocation = new ArrayList();
        public ArrayList arNoz = new ArrayList();
        public ArrayList arFeed = new ArrayList();
        public ArrayList arTF = new ArrayList();
        public ArrayList arSeq = new ArrayList();
        /// <summary>
        /// Creates the version and writer holders up front, so the parser can assign their fields
        /// directly without null checks.
        /// </summary>
        public ClimberJobData()
        {
            m_Version = new ClmVersion();
            m_Writer = new ClmWriter();
        }
    }
    /// <summary>
    /// Holds the number from the version section; OpenFile rejects files whose value is below 5.
    /// </summary>
    class ClmVersion
    {
        public int versionNo;
    }
    class ClmWriter
    {
        public int writeType;
    }

    class ClmMachine
    {
        public int machineNo;
        public string machineTypeName=string.Empty;
    }
    /// <summary>
    /// One board line. The constructor creates size and origin so the parser can set their x and y
    /// fields directly.
    /// </summary>
    class ClmBoard
    {
        public int pcbID;
        public string boardName=string.Empty;
        public int dualMode;
        public int arraySeq;
        public fPosXY size;
        public fPosXY org;
        public float minHeight;
        public ClmBoard()
        {
            size = new fPosXY();
            org = new fPosXY();
        }
    }
    /// <summary>
    /// One array line: a PCB id, an array number and an x, y, r offset.
    /// </summary>
    class ClmArray
    {
        public int pcbID;
        public int arrayNo;
        public fPosXYR offset;
        public ClmArray()
        {
            offset = new fPosXYR();
        }
    }
    /// <summary>
    /// One fiducial line, holding its PCB id, number, type, position, size and location name.
    /// </summary>
    class ClmFiducial
    {
        public int pcbID;
        public int fidNo;
        public int fidType;
        public fPosXY pos;
        public fPosXY size;
        public string locName=string.Empty;
        public ClmFiducial()
        {
            pos = new fPosXY();
            size = new fPosXY();
        }
    }
    /// <summary>
    /// One component line. The speed levels default to 1 but are always overwritten when OpenFile
    /// parses a line.
    /// </summary>
    class ClmComponent
    {
        public string partName=string.Empty;
        public string packageName=string.Empty;
        public int nozzleTypeNo;
        public int feederType;
        public int feederID;
        public int reelType;
        public int cameraType;
        public int inspectType;
        public int xySpeedLv = 1;
        public int zSpeedLv = 1;
        public int rSpeedLv = 1;
        public int simulPickup;
        public int cameraPos;
        public int wastePos;
        public int use;
        public int maxFeeder;
        public int machineFlag;
        public int heightGroup;
        public fSizeXYZ size;
        public float supplyR;
        public float pickupDelay;
        public float mountDelay;
        public ClmComponent()
        {
            size = new fSizeXYZ();
        }
        
    }
    /// <summary>
    /// Component dimensions with upper-case X, Y and Z, filled from three consecutive tokens of a
    /// component line.
    /// </summary>
    class fSizeXYZ
    { 
        public float X;
        public float Y;
        public float Z;
    }

}
