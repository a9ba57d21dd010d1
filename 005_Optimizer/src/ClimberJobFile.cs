/*
 * Reads a job text file into Global.g_ClmJobData and supplies the tokenizer that the machine
 * configuration loader also uses. ReadOneLine turns each non-blank line into a whitespace-split
 * token array and returns null at end of file. OpenFile walks those rows with @START/@END
 * sections, turning each data row into one job record. Quoted names may contain spaces and are
 * rebuilt by joining tokens until one ends in a quote. Components with feederType 1, and the
 * locations that use them, go to separate tray lists, so components must precede locations; a
 * version below 5 stops the load with false.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

using Optimizer;

namespace Optimizer
{
    /// <summary>
    /// Holds no state; ReadOneLine is static and is also called by CLCFFile, and OpenFile writes
    /// only into Global.g_ClmJobData.
    /// </summary>
    class ClimberJobFile
    {        
        /// <summary>
        /// Returns a new 200-slot array with the line's tokens from index 0 upward and null in
        /// every slot after them, or null once the reader is at end of file. Example: the line
        /// 12\t"Main  Board"  3 is trimmed, its tab becomes a space, and the split gives 12, "Main,
        /// Board" and 3 in slots 0-3, with the empty pieces from doubled spaces dropped. A line
        /// with more than 200 tokens throws IndexOutOfRangeException.
        /// </summary>
        static public string[] ReadOneLine(StreamReader sr)
        {
            string[] strOrg = new string[300];
            // Allocated on every call, so a row a caller keeps is not overwritten by the next
            // read; the fixed length caps a line at 200 tokens.
            string[] strSrc = new string[200];

            string strLine = "";
            int ii = 0;

            // Loops only to skip blank or whitespace-only lines; any non-blank line returns from
            // inside the loop.
            while(strLine == "")
            {
                strLine = sr.ReadLine();
                if(strLine != null)
                {
                    // Trim removes leading and trailing whitespace, tabs included, before the
                    // inner tabs turn into spaces, so the split on a space sees every separator.
                    strLine = strLine.Trim();
                    strLine = strLine.Replace('\t',' ');
                    strOrg = strLine.Split(' ');
                    // A whitespace-only line trims to empty, and the loop reads the next one.
                    if(strLine == "")
                    {
                        continue;
                    }
                    else
                    {
                        foreach(string str in strOrg)
                        {
                            // Split yields empty strings between consecutive spaces; skipping them
                            // keeps the tokens packed from index 0 with no gaps.
                            if(str != "")
                            {
                                strSrc[ii] = str;
                                ii++;
                            }
                        }

                        return strSrc;
                    }
                }
                else
                {
                    // End of file; both loaders treat null as the signal to stop reading.
                    return null;
                }
            }

            return strSrc;

        }

        public ClimberJobFile()
        {
        }

        /// <summary>
        /// Returns true only when the whole file parsed and the version is 5 or above. It returns
        /// false for a missing file, for an exception in any row (after a message naming the
        /// section being read), or for a low version.
        /// </summary>
        public bool OpenFile(string fileName)
        {
            // Runs before the existence check, so the job data is cleared even when the file is
            // missing.
            ClimberDataClear.ClearJobData();

            if(!File.Exists(fileName))
            {
                MessageBox.Show("File is not Exists");
                return false;
            }                        

            // Opened read-only with the system code page; Close and Dispose are called on both the
            // success path and the exception path.
            StreamReader sr = new StreamReader(new FileStream(fileName,FileMode.Open, FileAccess.Read),Encoding.Default);
            
            string strFileLine = String.Empty;
            string[] strLine = new string[500];
            // Current section; data rows read while it is UNKNOWN reach the default case of the
            // second switch and are dropped.
            JOBFILTER jobFilter = JOBFILTER.UNKNOWN;
            bool isReadFlag = false;
            // Cleared by a version row below 5; the main loop then stops, and the method returns
            // false after closing the file.
            bool nVersionCheck = true;

            // Null here means the file has no non-blank line, and the method returns true with
            // nothing loaded.
            strLine = ReadOneLine(sr);             
            try
            {
                while(strLine != null)
                {
                    // Markers count only as the first token of a row. Each @START sets the section
                    // and clears isReadFlag so the marker row itself is not parsed, and each @END
                    // returns to UNKNOWN.
                    switch (strLine[0])
                    {
                        case "@STARTVERSION":
                            jobFilter = JOBFILTER.VERSION;
                            isReadFlag = false;
                            break;
                        case "@ENDVERSION":
                            jobFilter = JOBFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        case "@STARTWRITER":
                            jobFilter = JOBFILTER.WRITER;
                            isReadFlag = false;
                            break;
                        case "@ENDWRITER":
                            jobFilter = JOBFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        case "@STARTMACHINE":
                            jobFilter = JOBFILTER.MACHINE;
                            isReadFlag = false;
                            break;
                        case "@ENDMACHINE":
                            jobFilter = JOBFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        case "@STARTBOARD":
                            jobFilter = JOBFILTER.BOARD;
                            isReadFlag = false;
                            break;
                        case "@ENDBOARD":
                            jobFilter = JOBFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        case "@STARTARRAY":
                            jobFilter = JOBFILTER.ARRAY;
                            isReadFlag = false;
                            break;
                        case "@ENDARRAY":
                            jobFilter = JOBFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        case "@STARTFIDUCIAL":
                            jobFilter = JOBFILTER.FIDUCIAL;
                            isReadFlag = false;
                            break;
                        case "@ENDFIDUCIAL":
                            jobFilter = JOBFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        case "@STARTCOMPONENT":
                            jobFilter = JOBFILTER.COMPONENT;
                            isReadFlag = false;
                            break;
                        case "@ENDCOMPONENT":
                            jobFilter = JOBFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        case "@STARTLOCATION":
                            jobFilter = JOBFILTER.LOCATION;
                            isReadFlag = false;
                            break;
                        case "@ENDLOCATION":
                            jobFilter = JOBFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        case "@STARTNOZZLEARG":
                            jobFilter = JOBFILTER.NOZZLEARG;
                            isReadFlag = false;
                            break;
                        case "@ENDNOZZLEARG":
                            jobFilter = JOBFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        case "@STARTFEEDERARG":
                            jobFilter = JOBFILTER.FEEDERARG;
                            isReadFlag = false;
                            break;
                        case "@ENDFEEDERARG":
                            jobFilter = JOBFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        case "@STARTTRAYFEEDER":
                            jobFilter = JOBFILTER.TRAYFEEDER;
                            isReadFlag = false;
                            break;
                        case "@ENDTRAYFEEDER":
                            jobFilter = JOBFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        case "@STARTSEQUENCE":
                            jobFilter = JOBFILTER.SEQUENCE;
                            isReadFlag = false;
                            break;
                        case "@ENDSEQUENCE":
                            jobFilter = JOBFILTER.UNKNOWN;
                            isReadFlag = false;
                            break;
                        default:
                            // The $CLIMBER header row leaves isReadFlag unchanged; at the top of
                            // the file the flag starts false, so the header is not parsed.
                            if (strLine[0] != "$CLIMBER")
                                isReadFlag = true;
                            break;
                    }

                    if(isReadFlag == true)
                    {
                        ClmMachine climberMachine;
                        ClmBoard climberBoard;
                        ClmArray climberArray;
                        ClmFiducial climberFiducial;
                        ClmComponent climberComp;
                        ClmLocation climberLoc;
                        ClmNozzleArg climberNoz;
                        ClmFeederArg climberFeed;
                        ClmTrayFeeder climberTF;
                        ClmSequence climberSeq;
                        int i1;

                        // Each data row yields one record. Convert.ToInt32 and Convert.ToSingle
                        // return 0 for a null token, so missing trailing numbers become 0, while a
                        // missing quoted name makes the quote scans below throw.
                        switch(jobFilter)
                        {
                            case JOBFILTER.VERSION:
                                // Example: a version row of 4 clears nVersionCheck, while 5 or
                                // more leaves it set. Every row in the section is checked, and a
                                // later row overwrites versionNo.
                                Global.g_ClmJobData.m_Version.versionNo = Convert.ToInt32(strLine[0]);
                                if (Global.g_ClmJobData.m_Version.versionNo < 5)
                                    nVersionCheck = false;
                                break;
                            case JOBFILTER.WRITER:
                                // Only the first token of the writer row is kept.
                                Global.g_ClmJobData.m_Writer.writeType = Convert.ToInt32(strLine[0]);
                                break;
                            case JOBFILTER.MACHINE:
                                climberMachine = new ClmMachine();
                                climberMachine.machineNo = Convert.ToInt32(strLine[0]);
                                // Taken as a single raw token; quotes are not removed here, unlike
                                // the board and component names.
                                climberMachine.machineTypeName = strLine[1];
                                Global.g_ClmJobData.arMachine.Add(climberMachine);
                                break;                                
                            case JOBFILTER.BOARD:
                                // i1 walks the token array because the quoted board name spans a
                                // variable number of tokens; every later field is read relative to
                                // where the name ended.
                                i1 = 0;
                                climberBoard = new ClmBoard();
                                climberBoard.pcbID = Convert.ToInt32(strLine[i1]);
                                i1++;
                                string rStr = String.Empty;
                                string rP = String.Empty;

                                // Joins tokens until one ends in a double quote. Example: 1 "Main
                                // Board" 0 1 10 20 100 80 1.6 has "Main and Board" at 1 and 2, so
                                // i1 stops at 2 and the ++i1 reads take dualMode from 3 through
                                // minHeight at 9. A name with no closing quote runs into the null
                                // slots and throws, which ends the load.
                                while (true)
                                {
                                    rP += strLine[i1] + " ";
                                    if (strLine[i1].Substring(strLine[i1].Length - 1, 1) == "\"")
                                        break;
                                    i1++;
                                }
                                // Trim drops the trailing space left by the join, and Replace
                                // strips every double quote, including any inside the name; runs
                                // of spaces inside the original name have already collapsed to
                                // one.
                                climberBoard.boardName = rP.Trim().Replace("\"","");
                               
                                // The pre-increment moves past the token that closed the name
                                // before the next field is read.
                                climberBoard.dualMode = Convert.ToInt32(strLine[++i1]);
                                climberBoard.arraySeq = Convert.ToInt32(strLine[++i1]);
                                climberBoard.org.x = Convert.ToSingle(strLine[++i1]);
                                climberBoard.org.y = Convert.ToSingle(strLine[++i1]);
                                climberBoard.size.x = Convert.ToSingle(strLine[++i1]);
                                climberBoard.size.y = Convert.ToSingle(strLine[++i1]);
                                climberBoard.minHeight = Convert.ToSingle(strLine[++i1]);
                                Global.g_ClmJobData.arBoard.Add(climberBoard);
                                break;
                            case JOBFILTER.ARRAY:
                                climberArray = new ClmArray();
                                // Five fields; the rotation offset r is read as the fifth value,
                                // after the x and y offsets.
                                climberArray.pcbID = Convert.ToInt32(strLine[0]);
                                climberArray.arrayNo = Convert.ToInt32(strLine[1]);
                                climberArray.offset.x = Convert.ToSingle(strLine[2]);
                                climberArray.offset.y = Convert.ToSingle(strLine[3]);
                                climberArray.offset.r = Convert.ToSingle(strLine[4]);
                                Global.g_ClmJobData.arArray.Add(climberArray);
                                break;
                            case JOBFILTER.FIDUCIAL:
                                climberFiducial = new ClmFiducial();
                                climberFiducial.pcbID = Convert.ToInt32(strLine[0]);
                                climberFiducial.fidNo = Convert.ToInt32(strLine[1]);
                                climberFiducial.fidType = Convert.ToInt32(strLine[2]);
                                climberFiducial.pos.x = Convert.ToSingle(strLine[3]);
                                climberFiducial.pos.y = Convert.ToSingle(strLine[4]);
                                climberFiducial.size.x = Convert.ToSingle(strLine[5]);
                                climberFiducial.size.y = Convert.ToSingle(strLine[6]);
                                // The location name is the eighth token taken as is: quotes are
                                // kept and it is limited to one word.
                                climberFiducial.locName = strLine[7];
                                Global.g_ClmJobData.arFid.Add(climberFiducial);
                                break;
                            case JOBFILTER.COMPONENT:
                                // Component rows hold two quoted names back to back, the part name
                                // and then the package name, followed by twenty-two numeric fields
                                // starting right after the package name's closing token.
                                i1 = 0;
                                climberComp = new ClmComponent();

                                string cStr = String.Empty;
                                string cP = String.Empty;

                                while (true)
                                {
                                    cP += strLine[i1] + " ";
                                    if (strLine[i1].Substring(strLine[i1].Length - 1, 1) == "\"")
                                        break;
                                    i1++;
                                }
                                climberComp.partName = cP.Trim().Replace("\"","");
                                // Moves from the part name's closing token to the first token of
                                // the package name.
                                i1++;

                                string cStr1 = String.Empty; 
                                string cP1 = String.Empty; 
                                while (true)
                                {
                                    cP1 += strLine[i1] + " ";
                                    if (strLine[i1].Substring(strLine[i1].Length - 1, 1) == "\"")
                                        break;
                                    i1++;
                                }
                                climberComp.packageName = cP1.Trim().Replace("\"", "");

                                climberComp.nozzleTypeNo = Convert.ToInt32(strLine[++i1]);
                                climberComp.feederType = Convert.ToInt32(strLine[++i1]);
                                climberComp.feederID = Convert.ToInt32(strLine[++i1]);
                                climberComp.reelType = Convert.ToInt32(strLine[++i1]);
                                climberComp.cameraType = Convert.ToInt32(strLine[++i1]);
                                climberComp.inspectType = Convert.ToInt32(strLine[++i1]);
                                climberComp.xySpeedLv = Convert.ToInt32(strLine[++i1]);
                                climberComp.zSpeedLv = Convert.ToInt32(strLine[++i1]);
                                climberComp.rSpeedLv = Convert.ToInt32(strLine[++i1]);
                                climberComp.simulPickup = Convert.ToInt32(strLine[++i1]);
                                climberComp.cameraPos = Convert.ToInt32(strLine[++i1]);
                                climberComp.wastePos = Convert.ToInt32(strLine[++i1]);
                                climberComp.use = Convert.ToInt32(strLine[++i1]);
                                climberComp.maxFeeder = Convert.ToInt32(strLine[++i1]);
                                climberComp.machineFlag = Convert.ToInt32(strLine[++i1]);
                                climberComp.heightGroup = Convert.ToInt32(strLine[++i1]);
                                climberComp.size.X = Convert.ToSingle(strLine[++i1]);
                                climberComp.size.Y = Convert.ToSingle(strLine[++i1]);
                                climberComp.size.Z = Convert.ToSingle(strLine[++i1]);
                                climberComp.supplyR = Convert.ToSingle(strLine[++i1]);
                                climberComp.pickupDelay = Convert.ToSingle(strLine[++i1]);
                                climberComp.mountDelay = Convert.ToSingle(strLine[++i1]);
                                // A feederType of 1 sends the component to the tray list, and any
                                // other value to the regular list. The LOCATION case reads
                                // arTrayComp, so COMPONENT rows must come before LOCATION rows in
                                // the file, or tray locations are filed as regular ones.
                                if (climberComp.feederType == 1)
                                    Global.g_ClmJobData.arTrayComp.Add(climberComp);
                                else
                                    Global.g_ClmJobData.arComp.Add(climberComp);
                                break;
                            case JOBFILTER.LOCATION:
                                // Layout: pcbID, locNo, the quoted location name, the quoted part
                                // name, x, y and r of the position, then blockNo, exe and
                                // preMachineNo.
                                i1 = 0;
                                climberLoc = new ClmLocation();
                                climberLoc.pcbID = Convert.ToInt32(strLine[i1]);
                                climberLoc.locNo = Convert.ToInt32(strLine[++i1]);

                                string aStr = String.Empty;
                                string eP = String.Empty; 
                                string dP = String.Empty; 
                                // Steps past locNo to the first token of the location name.
                                i1++;

                                while (true)
                                {
                                    eP += strLine[i1] + " ";
                                    if (strLine[i1].Substring(strLine[i1].Length - 1, 1) == "\"")
                                        break;
                                    i1++;
                                }
                                climberLoc.locName = eP.Trim().Replace("\"", "");
                                // Steps from the location name's closing token to the start of the
                                // part name.
                                i1++;

                                string bStr = String.Empty;
                                while (true)
                                {
                                    dP += strLine[i1] + " ";
                                    if (strLine[i1].Substring(strLine[i1].Length - 1, 1) == "\"")
                                        break;
                                    i1++;
                                }
                                climberLoc.partName = dP.Trim().Replace("\"", "");

                                climberLoc.pos.x = Convert.ToSingle(strLine[++i1]);
                                climberLoc.pos.y = Convert.ToSingle(strLine[++i1]);
                                climberLoc.pos.r = Convert.ToSingle(strLine[++i1]);

                                climberLoc.blockNo = Convert.ToInt32(strLine[++i1]);
                                climberLoc.exe = Convert.ToInt32(strLine[++i1]);
                                climberLoc.preMachineNo = Convert.ToInt32(strLine[++i1]);

                                // Set by a linear scan of the tray components loaded so far, which
                                // compares part names exactly and case-sensitively and stops at
                                // the first match; each location costs one pass over arTrayComp.
                                bool isTray = false;

                                // Tray Part Check

                                for (int ii1 = 0; ii1 < Global.g_ClmJobData.arTrayComp.Count; ii1++)
                                {
                                    ClmComponent chk = (ClmComponent)Global.g_ClmJobData.arTrayComp[ii1];
                                    if (climberLoc.partName == chk.partName)
                                    {
                                        isTray = true;
                                        break;
                                    }
                                }

                                // Tray-fed locations and regular locations end up in different
                                // lists, so code that uses arLocation sees only parts not matched
                                // to a tray component.
                                if (isTray)
                                {
                                    Global.g_ClmJobData.arTrayLocation.Add(climberLoc);
                                }
                                else
                                {
                                    Global.g_ClmJobData.arLocation.Add(climberLoc);
                                }
                                break;
                            case JOBFILTER.NOZZLEARG:
                                climberNoz = new ClmNozzleArg();
                                // Five integer fields; rows that repeat a machine, ANC and hole
                                // are appended as separate entries.
                                climberNoz.machineNo = Convert.ToInt32(strLine[0]);
                                climberNoz.ancNo = Convert.ToInt32(strLine[1]);
                                climberNoz.holeNo = Convert.ToInt32(strLine[2]);
                                climberNoz.status = Convert.ToInt32(strLine[3]);
                                climberNoz.nzTypeID = Convert.ToInt32(strLine[4]);

                                Global.g_ClmJobData.arNoz.Add(climberNoz);
                                break;
                            case JOBFILTER.FEEDERARG:
                                i1 = 0;
                                climberFeed = new ClmFeederArg();
                                // Four integer fields, then a quoted component ID that may contain
                                // spaces and is joined the same way as the names above; tokens
                                // after its closing token are ignored.
                                climberFeed.machineNo = Convert.ToInt32(strLine[i1]);
                                climberFeed.side = Convert.ToInt32(strLine[++i1]);
                                climberFeed.laneNo = Convert.ToInt32(strLine[++i1]);
                                climberFeed.status = Convert.ToInt32(strLine[++i1]);
                                    
                                string fStr = String.Empty;
                                string gP = String.Empty; 
                                i1++;
                                while (true)
                                {
                                    gP += strLine[i1] + " ";
                                    if (strLine[i1].Substring(strLine[i1].Length - 1, 1) == "\"")
                                        break;
                                    i1++;
                                }
                                climberFeed.compID = gP.Trim().Replace("\"", "");
                                Global.g_ClmJobData.arFeed.Add(climberFeed);
                                break;
                            case JOBFILTER.TRAYFEEDER:
                                climberTF = new ClmTrayFeeder();
                                climberTF.machineNo = Convert.ToInt32(strLine[0]);
                                climberTF.tfID = Convert.ToInt32(strLine[1]);
                                climberTF.trayNo = Convert.ToInt32(strLine[2]);
                                climberTF.status = Convert.ToInt32(strLine[3]);
                                // The component ID is one raw token with its quotes kept, unlike
                                // compID in the FEEDERARG section.
                                climberTF.compID = strLine[4];
                                Global.g_ClmJobData.arTF.Add(climberTF);
                                break;
                            case JOBFILTER.SEQUENCE:
                                climberSeq = new ClmSequence();
                                // Fifteen integer fields at indices 0-14, appended in file order;
                                // this loader does not sort them by cycle or order values.
                                climberSeq.pcbID = Convert.ToInt32(strLine[0]);
                                climberSeq.machineNo = Convert.ToInt32(strLine[1]);
                                climberSeq.headSide = Convert.ToInt32(strLine[2]);
                                climberSeq.cycleNo = Convert.ToInt32(strLine[3]);
                                climberSeq.headNo = Convert.ToInt32(strLine[4]);
                                climberSeq.locNo = Convert.ToInt32(strLine[5]);
                                climberSeq.cameraID = Convert.ToInt32(strLine[6]);
                                climberSeq.ancID = Convert.ToInt32(strLine[7]);
                                climberSeq.holeID = Convert.ToInt32(strLine[8]);
                                climberSeq.feederType = Convert.ToInt32(strLine[9]);
                                climberSeq.feederID = Convert.ToInt32(strLine[10]);
                                climberSeq.pickUpSide = Convert.ToInt32(strLine[11]);
                                climberSeq.pickUpNo = Convert.ToInt32(strLine[12]);
                                climberSeq.pickUpOrder = Convert.ToInt32(strLine[13]);
                                climberSeq.mountOrder = Convert.ToInt32(strLine[14]);
                                Global.g_ClmJobData.arSeq.Add(climberSeq);
                                break;
                            default:
                                break;
                        }
                    }

                    // The next row is read before the version test, so after a low version one
                    // more row is consumed and then dropped when the loop breaks.
                    strLine = ReadOneLine(sr);
                    if (!nVersionCheck)
                        break;
                }
                // Reached both at end of file and after the version break, so the file is closed
                // before any message appears.
                sr.Close();
                sr.Dispose();


            }
            catch
            {
                // Any exception in a row ends up here. The message names the section that was
                // active, for example COMPONENT Clm Read Error!, and records appended before the
                // failing row stay in Global.g_ClmJobData.
                sr.Close();
                sr.Dispose();
                MessageBox.Show(jobFilter.ToString() + " Clm Read Error!");
                return false;
            }
            if (!nVersionCheck)
            {
                // Shown only after the file is closed; records from sections read before the
                // version row stay in the job data.
                MessageBox.Show("버젼정보가 일치하지 않습니다.");
                return false;
            }
            return true;

        }
    }
}
