/*
 * Loads a machine configuration text file into the shared Global.g_MachineData lists. OpenFile
 * first clears the machine data. It then takes whitespace-split token rows from
 * ClimberJobFile.ReadOneLine until that returns null at end of file. A @START or @END marker row
 * switches the current section, and every other row read while a section is open becomes one
 * record of that section's type, appended to the matching list in file order. Rows outside any
 * section are read but dropped, and any conversion or indexing error ends the load with false,
 * leaving the records already appended in place.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Optimizer
{
    /// <summary>
    /// Holds no state of its own; OpenFile writes only into Global.g_MachineData, so loaded values
    /// are visible to any code that reads those lists.
    /// </summary>
    class CLCFFile
    {
        /// <summary>
        /// Returns true once the whole file has been read without an exception, and false for a
        /// missing file or any row that fails to parse. Field positions in each section are fixed:
        /// the Nth token of a row always fills the same member, so an extra token early in a row
        /// shifts every later value.
        /// </summary>
        public bool OpenFile(string fileName)
        {
            // Runs before the existence check, so it takes effect even when the method then
            // returns false for a missing file.
            CMachineData.ClearMachineData();

            if (!File.Exists(fileName))
            {
                // This is the only failure that tells the user anything; a parse failure below
                // returns false without a message.
                MessageBox.Show("File is not Exists");
                return false;
            }

            // The file is opened read-only and decoded with Encoding.Default, the system code
            // page; the reader is closed on both the success path and the exception path.
            StreamReader sr = new StreamReader(new FileStream(fileName, FileMode.Open, FileAccess.Read), Encoding.Default);

            string strFileLine = String.Empty;
            string[] strLine = new string[500];
            // Current section; it stays UNKNOWN outside any @START/@END pair, and data rows parsed
            // under UNKNOWN fall through the default case of the second switch and are discarded.
            LCFFILTER lcfFilter = LCFFILTER.UNKNOWN;
            // Set by the first non-marker row after a marker; every marker resets it, so a marker
            // row is never parsed as data.
            bool isReadFlag = false;

            // Primes the loop with the first non-blank row; a null here (an empty or blank-only
            // file) skips the loop, and the method returns true with nothing loaded.
            strLine = ClimberJobFile.ReadOneLine(sr);
            try
            {
                while (strLine != null)
                {
                    // Only the first token decides whether a row is a marker, so markers must
                    // start their line, and anything after them on the same line is ignored.
                    switch (strLine[0])
                    {
                        // Every @START case sets its section and every @END case returns to
                        // UNKNOWN; nesting is not tracked, so a @START inside another section
                        // simply replaces the current one.
                        case "@STARTVERSION":
                            lcfFilter = LCFFILTER.VERSION;
                            isReadFlag = false;
                            break;
                        case "@ENDVERSION":
                            lcfFilter = LCFFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        case "@STARTNOZZLETYPE":
                            lcfFilter = LCFFILTER.NOZZLETYPE;
                            isReadFlag = false;
                            break;
                        case "@ENDNOZZLETYPE":
                            lcfFilter = LCFFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        case "@STARTFEEDER":
                            lcfFilter = LCFFILTER.FEEDER;
                            isReadFlag = false;
                            break;
                        case "@ENDFEEDER":
                            lcfFilter = LCFFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        case "@STARTMACHINETYPE":
                            lcfFilter = LCFFILTER.MACHINETYPE;
                            isReadFlag = false;
                            break;
                        case "@ENDMACHINETYPE":
                            lcfFilter = LCFFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        case "@STARTFEEDERBASE":
                            lcfFilter = LCFFILTER.FEEDERBASE;
                            isReadFlag = false;
                            break;
                        case "@ENDFEEDERBASE":
                            lcfFilter = LCFFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        case "@STARTPCBBASE":
                            lcfFilter = LCFFILTER.PCBBASE;
                            isReadFlag = false;
                            break;
                        case "@ENDPCBBASE":
                            lcfFilter = LCFFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        case "@STARTGANTRY":
                            lcfFilter = LCFFILTER.GANTRY;
                            isReadFlag = false;
                            break;
                        case "@ENDGANTRY":
                            lcfFilter = LCFFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        case "@STARTHEAD":
                            lcfFilter = LCFFILTER.HEAD;
                            isReadFlag = false;
                            break;
                        case "@ENDHEAD":
                            lcfFilter = LCFFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        case "@STARTAXIS":
                            lcfFilter = LCFFILTER.AXIS;
                            isReadFlag = false;
                            break;
                        case "@ENDAXIS":
                            lcfFilter = LCFFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        case "@STARTANC":
                            lcfFilter = LCFFILTER.ANC;
                            isReadFlag = false;
                            break;
                        case "@ENDANC":
                            lcfFilter = LCFFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        case "@STARTANCHOLE":
                            lcfFilter = LCFFILTER.ANCHOLE;
                            isReadFlag = false;
                            break;
                        case "@ENDANCHOLE":
                            lcfFilter = LCFFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        case "@STARTCAMERA":
                            lcfFilter = LCFFILTER.CAMERA;
                            isReadFlag = false;
                            break;
                        case "@ENDCAMERA":
                            lcfFilter = LCFFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        case "@STARTTFU":
                            lcfFilter = LCFFILTER.TFU;
                            isReadFlag = false;
                            break;
                        case "@ENDTFU":
                            lcfFilter = LCFFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        default:
                            // The $LCF header row leaves isReadFlag as it was; at the top of the
                            // file the flag starts false and the section is UNKNOWN, so the header
                            // is never parsed.
                            if (strLine[0] != "$LCF")
                                isReadFlag = true;
                            break;
                    }

                    if (isReadFlag == true)
                    {
                        LCFVersion cVersion;
                        LCFNozzleType cNozzleType;
                        LCFFeeder cFeeder;
                        LCFMachineType cMachineType;
                        LCFFeederBase cFeederBase;
                        LCFPCBBase cPCBBase;
                        LCFGantry cGantry;
                        LCFHead cHead;
                        LCFAxis cAxis;
                        LCFAnc cAnc;
                        LCFAncHole cAncHole;
                        LCFCamera cCamera;
                        LCFTFU cTFU;

                        // Each case builds a fresh record, so no values carry over between rows.
                        // Convert.ToInt32 and Convert.ToSingle return 0 for a null token, so a row
                        // shorter than its layout gets 0 in the missing trailing numbers instead
                        // of failing. Numbers use the current culture's format, and a token such
                        // as 1.5 in an integer field throws FormatException and ends the load.
                        switch (lcfFilter)
                        {
                            case LCFFILTER.VERSION:
                                cVersion = new LCFVersion();
                                // Every row in the version section is stored, so several version
                                // rows give several entries in m_ArVersion.
                                cVersion.versionNo = Convert.ToInt32(strLine[0]);
                                Global.g_MachineData.m_ArVersion.Add(cVersion);
                                break;
                            case LCFFILTER.NOZZLETYPE:
                                cNozzleType = new LCFNozzleType();
                                cNozzleType.nozzleID = Convert.ToInt32(strLine[0]);
                                // The name must be a single token. ReadOneLine splits on spaces,
                                // so a quoted name with a space keeps only its first word here. A
                                // row holding only an ID makes Replace run on null and fails the
                                // load.
                                cNozzleType.nozzleName = strLine[1].Replace("\"", "");
                                Global.g_MachineData.m_ArNozzle.Add(cNozzleType);
                                break;
                            case LCFFILTER.FEEDER:
                                cFeeder = new LCFFeeder();
                                cFeeder.feederNo = Convert.ToInt32(strLine[0]);
                                // As with nozzle names, this is one token with its quotes
                                // stripped; a name split by a space would push feederType and
                                // every later field one position to the right.
                                cFeeder.feederName = strLine[1].Replace("\"", "");
                                cFeeder.feederType = Convert.ToInt32(strLine[2]);
                                cFeeder.tapeWidthID = Convert.ToInt32(strLine[3]);
                                cFeeder.leftWidth = Convert.ToSingle(strLine[4]);
                                cFeeder.rightWidth = Convert.ToSingle(strLine[5]);
                                cFeeder.pickUpCenter.x = Convert.ToSingle(strLine[6]);
                                cFeeder.pickUpCenter.y = Convert.ToSingle(strLine[7]);
                                Global.g_MachineData.m_ArFeeder.Add(cFeeder);
                                break;
                            case LCFFILTER.MACHINETYPE:
                                cMachineType = new LCFMachineType();
                                // Thirteen fields in fixed order: the integer ID at 0, the name at
                                // 1, integers at 2-5, floats at 6-9 for margins and limits, and
                                // integer Z speeds at 10-12.
                                cMachineType.machineID = Convert.ToInt32(strLine[0]);
                                cMachineType.machineName = strLine[1].Replace("\"", "");
                                cMachineType.gantryType = Convert.ToInt32(strLine[2]);
                                cMachineType.avMirror = Convert.ToInt32(strLine[3]);
                                cMachineType.removeRearAnc = Convert.ToInt32(strLine[4]);
                                cMachineType.removeRearCamera = Convert.ToInt32(strLine[5]);
                                cMachineType.movingZMargin = Convert.ToSingle(strLine[6]);
                                cMachineType.movingYMargin = Convert.ToSingle(strLine[7]);
                                cMachineType.lowerLimit = Convert.ToSingle(strLine[8]);
                                cMachineType.upperLimit = Convert.ToSingle(strLine[9]);
                                cMachineType.zPickDownSpeed = Convert.ToInt32(strLine[10]);
                                cMachineType.zAncDownSpeed = Convert.ToInt32(strLine[11]);
                                cMachineType.zAncUpSpeed = Convert.ToInt32(strLine[12]);
                                Global.g_MachineData.m_ArMachineType.Add(cMachineType);
                                break;
                            case LCFFILTER.FEEDERBASE:
                                cFeederBase = new LCFFeederBase();
                                // Thirteen fields, indices 0-12. machineID ties the row to a
                                // machine type only by value; no check is made here that such a
                                // machine type exists.
                                cFeederBase.machineID = Convert.ToInt32(strLine[0]);
                                cFeederBase.totalFrontLane = Convert.ToInt32(strLine[1]);
                                cFeederBase.totalRearLane = Convert.ToInt32(strLine[2]);
                                cFeederBase.frontLaneFirstNo = Convert.ToInt32(strLine[3]);
                                cFeederBase.rearLaneFirstNo = Convert.ToInt32(strLine[4]);                                
                                cFeederBase.lanePitch = Convert.ToSingle(strLine[5]);
                                cFeederBase.frontLaneORG.x = Convert.ToSingle(strLine[6]);
                                cFeederBase.frontLaneORG.y = Convert.ToSingle(strLine[7]);
                                cFeederBase.rearLaneORG.x = Convert.ToSingle(strLine[8]);
                                cFeederBase.rearLaneORG.y = Convert.ToSingle(strLine[9]);
                                cFeederBase.pickDownZ = Convert.ToSingle(strLine[10]);
                                cFeederBase.pickUpZ = Convert.ToSingle(strLine[11]);
                                cFeederBase.feederMarginX = Convert.ToSingle(strLine[12]);
                                Global.g_MachineData.m_ArFeederBase.Add(cFeederBase);
                                break;
                            case LCFFILTER.PCBBASE:
                                cPCBBase = new LCFPCBBase();
                                // Six fields: the front and rear board origins are each read as x
                                // then y, and the board Z comes last.
                                cPCBBase.machineID = Convert.ToInt32(strLine[0]);
                                cPCBBase.frontPCBORG.x = Convert.ToSingle(strLine[1]);
                                cPCBBase.frontPCBORG.y = Convert.ToSingle(strLine[2]);
                                cPCBBase.rearPCBORG.x = Convert.ToSingle(strLine[3]);
                                cPCBBase.rearPCBORG.y = Convert.ToSingle(strLine[4]);
                                cPCBBase.pcbZ = Convert.ToSingle(strLine[5]);
                                Global.g_MachineData.m_ArPCB.Add(cPCBBase);
                                break;
                            case LCFFILTER.GANTRY:
                                cGantry = new LCFGantry();
                                // Gantry rows are keyed by machineID plus headSide; a repeated key
                                // is appended as another entry, not merged.
                                cGantry.machineID = Convert.ToInt32(strLine[0]);
                                cGantry.headSide = Convert.ToInt32(strLine[1]);
                                cGantry.waitPos.x = Convert.ToSingle(strLine[2]);
                                cGantry.waitPos.y = Convert.ToSingle(strLine[3]);
                                Global.g_MachineData.m_ArGantry.Add(cGantry);
                                break;
                            case LCFFILTER.HEAD:
                                cHead = new LCFHead();
                                // Eleven fields: nine integers at indices 0-8, then the head
                                // offset x and y at 9 and 10.
                                cHead.machineID = Convert.ToInt32(strLine[0]);
                                cHead.headSide = Convert.ToInt32(strLine[1]);
                                cHead.headNo = Convert.ToInt32(strLine[2]);
                                cHead.headType = Convert.ToInt32(strLine[3]);
                                cHead.rAxisNo = Convert.ToInt32(strLine[4]);
                                cHead.cameraComp = Convert.ToInt32(strLine[5]);
                                cHead.inspectComp = Convert.ToInt32(strLine[6]);
                                cHead.frontModCamID = Convert.ToInt32(strLine[7]);
                                cHead.rearModCamID = Convert.ToInt32(strLine[8]);
                                cHead.offSet.x = Convert.ToSingle(strLine[9]);
                                cHead.offSet.y = Convert.ToSingle(strLine[10]);
                                Global.g_MachineData.m_ArHead.Add(cHead);
                                break;
                            case LCFFILTER.AXIS:
                                cAxis = new LCFAxis();
                                // Six fields: two integer keys followed by four floats giving that
                                // axis's speed, acceleration, jerk and delay.
                                cAxis.machineID = Convert.ToInt32(strLine[0]);
                                cAxis.axisID = Convert.ToInt32(strLine[1]);
                                cAxis.maxSpeed = Convert.ToSingle(strLine[2]);
                                cAxis.accelTime = Convert.ToSingle(strLine[3]);
                                cAxis.jerkTime = Convert.ToSingle(strLine[4]);
                                cAxis.delay = Convert.ToSingle(strLine[5]);
                                Global.g_MachineData.m_ArAxis.Add(cAxis);
                                break;
                            case LCFFILTER.ANC:
                                cAnc = new LCFAnc();
                                // Nine fields: four integers, then the hole size at 4-5, the ANC Z
                                // at 6 and the attach and detach delays at 7-8.
                                cAnc.machineID = Convert.ToInt32(strLine[0]);
                                cAnc.ancNo = Convert.ToInt32(strLine[1]);
                                cAnc.ancType = Convert.ToInt32(strLine[2]);
                                cAnc.side = Convert.ToInt32(strLine[3]);
                                cAnc.holeSize.x = Convert.ToSingle(strLine[4]);
                                cAnc.holeSize.y = Convert.ToSingle(strLine[5]);
                                cAnc.ancZ = Convert.ToSingle(strLine[6]);
                                cAnc.attachDelay = Convert.ToSingle(strLine[7]);
                                cAnc.detachDelay = Convert.ToSingle(strLine[8]);
                                Global.g_MachineData.m_ArANC.Add(cAnc);
                                break;
                            case LCFFILTER.ANCHOLE:
                                cAncHole = new LCFAncHole();
                                // A hole row links to its ANC only through the machineID and ancNo
                                // values. Nothing is looked up while loading, so the order of the
                                // ANC and ANCHOLE sections does not matter here.
                                cAncHole.machineID = Convert.ToInt32(strLine[0]);
                                cAncHole.ancNo = Convert.ToInt32(strLine[1]);
                                cAncHole.holeNo = Convert.ToInt32(strLine[2]);  
                                cAncHole.ancPos.x = Convert.ToSingle(strLine[3]);
                                cAncHole.ancPos.y = Convert.ToSingle(strLine[4]);
                                Global.g_MachineData.m_ArAncHole.Add(cAncHole);
                                break;
                            case LCFFILTER.CAMERA:
                                cCamera = new LCFCamera();
                                // Twelve fields at indices 0-11: five integers, then as floats the
                                // position, size, two Z heights and the capture delay.
                                cCamera.machineID = Convert.ToInt32(strLine[0]);
                                cCamera.cameraNo = Convert.ToInt32(strLine[1]);
                                cCamera.side = Convert.ToInt32(strLine[2]);
                                cCamera.module = Convert.ToInt32(strLine[3]);
                                cCamera.compType = Convert.ToInt32(strLine[4]);
                                cCamera.cameraPos.x = Convert.ToSingle(strLine[5]);
                                cCamera.cameraPos.y = Convert.ToSingle(strLine[6]);
                                cCamera.cameraSize.x = Convert.ToSingle(strLine[7]);
                                cCamera.cameraSize.y = Convert.ToSingle(strLine[8]);
                                cCamera.cameraZ_Gen = Convert.ToSingle(strLine[9]);
                                cCamera.cameraZ_Prec = Convert.ToSingle(strLine[10]);
                                cCamera.captureDelay = Convert.ToSingle(strLine[11]);
                                Global.g_MachineData.m_ArCamera.Add(cCamera);
                                break;
                            case LCFFILTER.TFU:
                                cTFU = new LCFTFU();
                                // Seventeen fields, the widest layout in the file: five integers
                                // at 0-4 and twelve floats at 5-16. A short row leaves the
                                // trailing motion values at 0, as described above.
                                cTFU.machineID = Convert.ToInt32(strLine[0]);
                                cTFU.tfuNo = Convert.ToInt32(strLine[1]);
                                cTFU.side = Convert.ToInt32(strLine[2]);
                                cTFU.totalTray = Convert.ToInt32(strLine[3]);
                                cTFU.firstNo = Convert.ToInt32(strLine[4]);
                                cTFU.org.x = Convert.ToSingle(strLine[5]);
                                cTFU.org.y = Convert.ToSingle(strLine[6]);
                                cTFU.sizeX = Convert.ToSingle(strLine[7]);
                                cTFU.yOffset = Convert.ToSingle(strLine[8]);
                                cTFU.zOffset = Convert.ToSingle(strLine[9]);
                                cTFU.zPitch = Convert.ToSingle(strLine[10]);
                                cTFU.ySpeed = Convert.ToSingle(strLine[11]);
                                cTFU.yAccelTime = Convert.ToSingle(strLine[12]);
                                cTFU.yDelayTime = Convert.ToSingle(strLine[13]);
                                cTFU.zSpeed = Convert.ToSingle(strLine[14]);
                                cTFU.zAccelTime = Convert.ToSingle(strLine[15]);
                                cTFU.zDelayTime = Convert.ToSingle(strLine[16]);
                                Global.g_MachineData.m_ArTFU.Add(cTFU);
                                break;
                            // Reached while the section is UNKNOWN, so data rows between sections
                            // are skipped.
                            default:
                                break;
                        }
                    }

                    // The next row is read only after this row has been parsed, so each row is
                    // handled once; the loop ends when ReadOneLine returns null.
                    strLine = ClimberJobFile.ReadOneLine(sr);
                }
                // Closed here on success; the catch block closes the reader on failure, so the
                // file handle is released on both paths.
                sr.Close();
            }
            catch
            {
                // Any exception ends up here, such as a FormatException, a NullReferenceException,
                // or an IndexOutOfRangeException from a row with more than 200 tokens. Records
                // appended before the failing row stay in Global.g_MachineData.
                sr.Close();
                return false;
            }

            return true;

        }

        public CLCFFile()
        {
        }

    }
}
