/*
 * Writes the shared Climber job data in Global.g_ClmJobData and the six-slot Global.g_AncHole
 * table to a text file: a $CLIMBER header, then @START…/@END… sections in a fixed order.
 * ClimberWrite creates the writer held in m_Writer, and every private section writer uses it, so
 * those writers only work between its creation and Close. The sequence section uses the Search
 * methods to look up nozzle hole, feeder ID and lane per part. Each Search method scans arComp for
 * the first matching partName and falls back to 0.
 */
using System.Text;
using System.IO;

namespace Optimizer
{
    class ClimberJobWrite
    {
        StreamWriter m_Writer;
        public ClimberJobWrite() { }
        ~ClimberJobWrite() { }

        #region Climber Write
        public void ClimberWrite(string fileName)
        {
            // Passing false as the append flag overwrites any existing file at fileName rather
            // than adding to it.
            m_Writer = new StreamWriter(fileName, false, Encoding.Default);

            m_Writer.WriteLine("$CLIMBER");

            // The order of these calls fixes the order of the sections in the output file.
            WriteVersion();
            WriteWriter();
            WriteMachine();
            WriteBoard();
            WriteArray();
            WriteFiducial();
            WriteComponent();
            WriteLocation();
            WriteNozzle();
            WriteFeeder();
            WriteTray();
            WriteSequence();

            // Close flushes the buffered section text to disk; before this the file may be
            // incomplete.
            m_Writer.Close();
            m_Writer.Dispose();
        }

        private void WriteVersion()
        {
            m_Writer.WriteLine("@STARTVERSION");
            m_Writer.WriteLine("5");
            m_Writer.WriteLine("@ENDVERSION");
        }
        private void WriteWriter()
        {
            m_Writer.WriteLine("@STARTWRITER");
            m_Writer.WriteLine("1");
            m_Writer.WriteLine("@ENDWRITER");
        }
        private void WriteMachine()
        {
            m_Writer.WriteLine("@STARTMACHINE");
            m_Writer.WriteLine("1 \"{0}\"", "MS.M1");
            m_Writer.WriteLine("@ENDMACHINE");
        }
        private void WriteBoard()
        {
            // Only the first board is written, so arBoard must hold at least one entry.
            ClmBoard board = (ClmBoard)Global.g_ClmJobData.arBoard[0];
            m_Writer.WriteLine("@STARTBOARD");
            // One board record is built from three Write calls on a single line, with the constant
            // 1 and "PCB" ahead of the board fields.
            m_Writer.Write("{0} \"{1}\" {2} {3} ", 1, "PCB", board.dualMode, board.arraySeq);
            m_Writer.Write("{0:F3} {1:F3} ", board.org.x, board.org.y);
            m_Writer.WriteLine("{0:F3} {1:F3} {2:F3}", board.size.x, board.size.y, board.minHeight);
            m_Writer.WriteLine("@ENDBOARD");
        }
        private void WriteArray()
        {
            m_Writer.WriteLine("@STARTARRAY");
            for (int i = 0; i < Global.g_ClmJobData.arArray.Count; ++i)
            {
                ClmArray array = (ClmArray)Global.g_ClmJobData.arArray[i];
                // Arrays are numbered from 1 by list position, and offsets have three decimals;
                // for example, a third array with offset x 12.5 is written as "1 3 12.500 …".
                m_Writer.WriteLine("{0} {1} {2:F3} {3:F3} {4:F3}", 1, i + 1, array.offset.x, array.offset.y, array.offset.r);
            }
            m_Writer.WriteLine("@ENDARRAY");
        }
        private void WriteFiducial()
        {
            m_Writer.WriteLine("@STARTFIDUCIAL");
            for (int i = 0; i < Global.g_ClmJobData.arFid.Count; ++i)
            {
                ClmFiducial fid = (ClmFiducial)Global.g_ClmJobData.arFid[i];
                m_Writer.Write("{0} {1} {2} ", (int)1, i + 1, fid.fidType);
                m_Writer.Write("{0:F3} {1:F3} ", fid.pos.x, fid.pos.y);
                // Fiducial sizes are written without fixed decimals, and each record ends with an
                // empty quoted string "".
                m_Writer.WriteLine("{0} {1} \"{2}\"", fid.size.x, fid.size.y, string.Empty);
            }
            m_Writer.WriteLine("@ENDFIDUCIAL");
        }
        private void WriteComponent()
        {
            m_Writer.WriteLine("@STARTCOMPONENT");
            for (int i = 0; i < Global.g_ClmJobData.arComp.Count; ++i)
            {
                ClmComponent comp = (ClmComponent)Global.g_ClmJobData.arComp[i];
                // Each component record mixes its own fields with fixed constants between them, so
                // the column positions depend on this exact order of Write calls.
                m_Writer.Write("\"{0}\" \"{1}\" {2} {3} {4} ", comp.partName, comp.packageName, comp.nozzleTypeNo, comp.feederType, comp.feederID);
                m_Writer.Write("{0} {1} {2} {3} {4} ", comp.reelType, 0, 2, comp.xySpeedLv, comp.zSpeedLv);
                m_Writer.Write("{0} {1} {2} {3} {4} ", comp.rSpeedLv, 0, 1, 1, comp.use);
                m_Writer.Write("{0} {1} {2} {3:F3} {4:F3} ", 0, 0, 1, comp.size.X, comp.size.Y);
                m_Writer.WriteLine("{0:F3} {1:F3} {2} {3}", comp.size.Z, comp.supplyR, comp.pickupDelay, comp.mountDelay);
            }
            m_Writer.WriteLine("@ENDCOMPONENT");
        }
        private void WriteLocation()
        {
            m_Writer.WriteLine("@STARTLOCATION");
            for (int i = 0; i < Global.g_ClmJobData.arLocation.Count; ++i)
            {
                ClmLocation location = (ClmLocation)Global.g_ClmJobData.arLocation[i];
                m_Writer.Write("{0} {1} \"{2}\" \"{3}\" {4:F3} ", 1, i + 1, location.locName, location.partName, location.pos.x);
                m_Writer.WriteLine("{0:F3} {1:F3} {2} {3} {4}", location.pos.y, location.pos.r, location.blockNo, location.exe, 0);
            }
            m_Writer.WriteLine("@ENDLOCATION");
        }
        private void WriteNozzle()
        {
            m_Writer.WriteLine("@STARTNOZZLEARG");
            // Only holes 1 to 6 are considered, and slots holding 0 or 9999 are skipped as empty.
            // For example, g_AncHole[0] = 5 writes "1 1 1 3 5".
            for (int i = 0; i < 6; ++i)
            {
                if (Global.g_AncHole[i] != 9999 && Global.g_AncHole[i] != 0)
                {
                    m_Writer.WriteLine("{0} {1} {2} {3} {4}", 1, 1, i + 1, 3, Global.g_AncHole[i]);
                }
            }
            m_Writer.WriteLine("@ENDNOZZLEARG");
        }
        private void WriteFeeder()
        {
            m_Writer.WriteLine("@STARTFEEDERARG");
            for (int i = 0; i < Global.g_ClmJobData.arComp.Count; ++i)
            {
                ClmComponent comp = (ClmComponent)Global.g_ClmJobData.arComp[i];
                // One feeder line is written per component in arComp order, with no merging when
                // two components share a lane.
                m_Writer.WriteLine("{0} {1} {2} {3} \"{4}\"", 1, 0, comp.LaneNo, 3, comp.partName);
            }
            m_Writer.WriteLine("@ENDFEEDERARG");
        }
        private void WriteTray()
        {
            // The tray section is always written empty.
            m_Writer.WriteLine("@STARTTRAYFEEDER");
            m_Writer.WriteLine("@ENDTRAYFEEDER");
        }
        private void WriteSequence()
        {
            m_Writer.WriteLine("@STARTSEQUENCE");
            // One line per location in arLocation order; the 1-based step number i + 1 appears in
            // two columns.
            for (int i = 0; i < Global.g_ClmJobData.arLocation.Count; ++i)
            {
                ClmLocation location = (ClmLocation)Global.g_ClmJobData.arLocation[i];
                m_Writer.Write("{0} {1} {2} {3} {4} ", 1, 1, 0, i + 1, 1);
                m_Writer.Write("{0} {1} {2} {3} {4} ", i + 1, 1, 1, SearchAncHole(location.partName), 0);
                // Each lookup falls back to 0 when no component has this location's partName.
                m_Writer.WriteLine("{0} {1} {2} {3} {4} ", SearchFeederType(location.partName), 0, SearchFeederNo(location.partName), 1, 1);
            }
            m_Writer.WriteLine("@ENDSEQUENCE");
        }
        #endregion

        #region Search
        /// <summary>
        /// Works in two stages: it takes the nozzleTypeNo of the first component matching partName,
        /// then returns the 1-based index of the first g_AncHole slot holding that type. For
        /// example, type 7 with g_AncHole {3, 7, …} gives 2. If the part is not found, type 0 is
        /// searched, which matches a slot holding 0; otherwise the result is 0.
        /// </summary>
        int SearchAncHole(string partName)
        {
            int ancHole = 0;
            int nozzleType = 0;

            for (int i = 0; i < Global.g_ClmJobData.arComp.Count; ++i)
            {
                ClmComponent comp = (ClmComponent)Global.g_ClmJobData.arComp[i];
                if (comp.partName == partName)
                {
                    nozzleType = comp.nozzleTypeNo;
                    break;
                }
            }

            for (int i = 0; i < 6; ++i)
            {
                if (Global.g_AncHole[i] == nozzleType)
                {
                    ancHole = i + 1;
                    break;
                }
            }

            return ancHole;
        }
        /// <summary>
        /// Returns the LaneNo of the first component whose partName matches, or 0 when none does.
        /// </summary>
        int SearchFeederNo(string partName)
        {
            int no = 0;

            for (int i = 0; i < Global.g_ClmJobData.arComp.Count; ++i)
            {
                ClmComponent comp = (ClmComponent)Global.g_ClmJobData.arComp[i];
                if (comp.partName == partName)
                {
                    no = comp.LaneNo;
                    break;
                }
            }
            return no;
        }
        /// <summary>
        /// Returns the feederID of the first component whose partName matches, or 0. The sequence
        /// line writes this value two columns before the lane number.
        /// </summary>
        int SearchFeederType(string partName)
        {
            int type = 0;

            for (int i = 0; i < Global.g_ClmJobData.arComp.Count; ++i)
            {
                ClmComponent comp = (ClmComponent)Global.g_ClmJobData.arComp[i];
                if (comp.partName == partName)
                {
                    type = comp.feederID;
                    break;
                }
            }

            return type;
        }
        #endregion
    }
}
