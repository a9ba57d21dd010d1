/*
 * Resets the shared job record Global.g_JobData to a fixed starting state by overwriting its
 * members in place, one section at a time. Each Clear method writes a single section: options, job
 * note, PCB data, pick, place, mark, parameter, part, the dbinfo counters, and the eight 50-slot
 * arrays from ccsData through patternData. ClearJobData calls all seventeen methods in sequence.
 * No method allocates or replaces an array; each loop walks a fixed bound, so every array behind
 * g_JobData must already exist with at least that many elements. Most members go to 0, false or
 * string.Empty, but a few get non-zero defaults. The only outside state any method reads is
 * Global.g_IsReferencePoint, which decides the Z default of the pick slots.
 */
using System;
using System.Windows.Forms;

namespace NorteVel
{
    /// <summary>
    /// Holds no fields of its own, and every method writes only through the static
    /// Global.g_JobData. Any instance therefore clears the same record, and a clear made through
    /// one instance is seen by code that reads g_JobData anywhere else. Nothing here locks, so two
    /// threads clearing at once would write the same members without coordination.
    /// </summary>
    public class ClearJob
    {
        /// <summary>
        /// Resets the eight counters in the options section. BlockNo returns to 1 and the other
        /// seven return to 0, so after a clear the options hold no notes, picks, voids, places,
        /// marks or VA entries while still pointing at the first block.
        /// </summary>
        public void ClearOptionData()
        {
            Global.g_JobData.options.NoteItem = 0;
            // BlockNo is the one option left at 1 instead of 0. Code that uses it directly as a
            // zero-based index would land on the second slot, so keep its base in mind when
            // changing either this default or its readers.
            Global.g_JobData.options.BlockNo = 1;
            Global.g_JobData.options.PickNo = 0;
            Global.g_JobData.options.VoidNo = 0;
            Global.g_JobData.options.PlaceNo = 0;
            Global.g_JobData.options.MarkNo = 0;
            Global.g_JobData.options.VANo = 0;
            Global.g_JobData.options.DiffPWB = 0;
        }

        /// <summary>
        /// Zeroes the thirteen job note members it names: six time parts, Date, Type and the five
        /// Arg values. Each is a plain scalar store with no loop, so the method cannot fail part
        /// way on array bounds.
        /// </summary>
        public void ClearJobNoteData()
        {
            // Year, Month and Day all become 0. A Month or Day of 0 lies outside the 1-based
            // ranges that System.DateTime accepts, so these values cannot be turned into a
            // DateTime until they are set again.
            Global.g_JobData.jobNote.Year = 0;
            Global.g_JobData.jobNote.Month = 0;
            Global.g_JobData.jobNote.Day = 0;
            Global.g_JobData.jobNote.Date = 0;
            Global.g_JobData.jobNote.Hour = 0;
            Global.g_JobData.jobNote.Min = 0;
            Global.g_JobData.jobNote.Sec = 0;
            Global.g_JobData.jobNote.Type = 0;
            Global.g_JobData.jobNote.Arg1 = 0;
            Global.g_JobData.jobNote.Arg2 = 0;
            Global.g_JobData.jobNote.Arg3 = 0;
            Global.g_JobData.jobNote.Arg4 = 0;
            Global.g_JobData.jobNote.Arg5 = 0;
        }

        /// <summary>
        /// Resets the pcbData section in two stages: the scalar members first, then ten fixed-bound
        /// loops over its arrays. The loops run 5 + 2 + 250 + 6 + 250 + 250 + 62,500 + 125,000 +
        /// 500 + 50 = 188,813 iterations in all. Nearly all of the method's running time is spent
        /// in the two largest loops.
        /// </summary>
        public void ClearPCBData()
        {
            // Name and Desc become string.Empty rather than null, so callers that read them
            // straight after a clear get a non-null string.
            Global.g_JobData.pcbData.Name = string.Empty;
            Global.g_JobData.pcbData.Desc = string.Empty;
            Global.g_JobData.pcbData.Width = 0;
            Global.g_JobData.pcbData.Length = 0;
            Global.g_JobData.pcbData.Height = 0;
            Global.g_JobData.pcbData.Shape = 0;
            Global.g_JobData.pcbData.FixMethod = 0;
            // NoBlock is set to 0 while BlkRowNo and BlkColNo below are set to 1. These members
            // are assigned independently, and nothing in this method keeps NoBlock equal to the
            // row count times the column count (1 × 1 = 1 versus 0).
            Global.g_JobData.pcbData.NoBlock = 0;
            // Row and column counts restart at 1 rather than 0. Any product or loop bound built
            // from them gives one block, not zero, until a job supplies real values.
            Global.g_JobData.pcbData.BlkRowNo = 1;
            Global.g_JobData.pcbData.BlkColNo = 1;
            Global.g_JobData.pcbData.BlkPitch.x = 0;
            Global.g_JobData.pcbData.BlkPitch.y = 0;
            Global.g_JobData.pcbData.BlkRun = 0;
            Global.g_JobData.pcbData.OffsetUse = 0;
            Global.g_JobData.pcbData.BadMarkUsage = 0;
            Global.g_JobData.pcbData.PickRetry = 0;
            Global.g_JobData.pcbData.MaxPartHeight = 0;
            // PCBOrg x and y are both set to 0, placing the stored origin at (0, 0).
            Global.g_JobData.pcbData.PCBOrg.x = 0;
            Global.g_JobData.pcbData.PCBOrg.y = 0;
            // TwinJobMode is reset to 2. It is the only pcbData scalar in this method given a
            // value above 1, so it is the member to check first if a cleared job behaves unlike an
            // all-zero one.
            Global.g_JobData.pcbData.TwinJobMode = 2;
            Global.g_JobData.pcbData.WorkPos = 0;
            Global.g_JobData.pcbData.NoSectionPerBlock = 0;
            Global.g_JobData.pcbData.UseBarcode = 0;
            // BcdOrg carries a nested offset plus its own MarkNo and InsMethod. All four are
            // written here, so the barcode origin is fully reset alongside UseBarcode above.
            Global.g_JobData.pcbData.BcdOrg.offset.x = 0;
            Global.g_JobData.pcbData.BcdOrg.offset.y = 0;
            Global.g_JobData.pcbData.BcdOrg.MarkNo = 0;
            Global.g_JobData.pcbData.BcdOrg.InsMethod = 0;
            Global.g_JobData.pcbData.UseZHMD = 0;
            Global.g_JobData.pcbData.ZHMDPosNo = 0;
            Global.g_JobData.pcbData.P_QRate = 0;
            Global.g_JobData.pcbData.GroupFiducialNo = 0;
            Global.g_JobData.pcbData.UseOCR = 0;
            Global.g_JobData.pcbData.OCRNo = 0;
            Global.g_JobData.pcbData.MaxPartHeight_M2 = 0;
            Global.g_JobData.pcbData.FrontWork = 0;
            Global.g_JobData.pcbData.bTwoStep = 0;
            Global.g_JobData.pcbData.PWBOriginBasePosition = 0;

            // Walks the first five OffMark_M2 entries. The array must hold at least five elements;
            // a shorter one throws IndexOutOfRangeException here, after all the scalars above have
            // already been reset.
            for (int c = 0; c < 5; c++)
            {
                Global.g_JobData.pcbData.OffMark_M2[c].InsMethod = 0;
                Global.g_JobData.pcbData.OffMark_M2[c].MarkNo = 0;
                // OffMark_M2 offsets are set to 9999, not 0. This is unlike MarkInfo, BadInfo and
                // the other mark arrays below, whose offsets reset to 0. Code that compares these
                // offsets with zero will see different results for this array.
                Global.g_JobData.pcbData.OffMark_M2[c].offset.x = 9999;
                Global.g_JobData.pcbData.OffMark_M2[c].offset.y = 9999;
            }

            // Index i runs over 0 and 1. Six parallel arrays get their two entries zeroed in the
            // same pass, so each of them must hold at least two elements.
            for (int i = 0; i < 2; i++)
            {
                Global.g_JobData.pcbData.CrossMode[i] = 0;
                Global.g_JobData.pcbData.PickNoCount[i] = 0;
                Global.g_JobData.pcbData.PlaceNoCount[i] = 0;
                Global.g_JobData.pcbData.PlaceStepCount[i] = 0;
                Global.g_JobData.pcbData.UseLane[i] = 0;
                Global.g_JobData.pcbData.JobFilePattern[i] = 0;
            }

            // Clears 250 BlkInfo entries. Each Org has x, y and an angle r, and exe is set to 0
            // here. Place entries, by contrast, get Pos.exe = 1 in ClearPlaceData.
            for (int i = 0; i < 250; i++)
            {
                Global.g_JobData.pcbData.BlkInfo[i].Index = 0;
                Global.g_JobData.pcbData.BlkInfo[i].Org.x = 0;
                Global.g_JobData.pcbData.BlkInfo[i].Org.y = 0;
                Global.g_JobData.pcbData.BlkInfo[i].Org.r = 0;
                Global.g_JobData.pcbData.BlkInfo[i].exe = 0;
                Global.g_JobData.pcbData.BlkInfo[i].groupNo = 0;
            }

            // MarkInfo is cleared for six entries, each with the same InsMethod, MarkNo and
            // two-axis offset shape used by the bad-mark arrays below.
            for (int i = 0; i < 6; i++)
            {
                Global.g_JobData.pcbData.MarkInfo[i].InsMethod = 0;
                Global.g_JobData.pcbData.MarkInfo[i].MarkNo = 0;
                Global.g_JobData.pcbData.MarkInfo[i].offset.x = 0;
                Global.g_JobData.pcbData.MarkInfo[i].offset.y = 0;
            }

            // BadInfo and MultiBadMark, in the next loop, both get 250 entries reset to all zeros.
            // Each loop writes its own array, so the different statement order inside them has no
            // effect on the result.
            for (int i = 0; i < 250; i++)
            {
                Global.g_JobData.pcbData.BadInfo[i].MarkNo = 0;
                Global.g_JobData.pcbData.BadInfo[i].InsMethod = 0;
                Global.g_JobData.pcbData.BadInfo[i].offset.x = 0;
                Global.g_JobData.pcbData.BadInfo[i].offset.y = 0;
            }

            for (int i = 0; i < 250; i++)
            {
                Global.g_JobData.pcbData.MultiBadMark[i].InsMethod = 0;
                Global.g_JobData.pcbData.MultiBadMark[i].MarkNo = 0;
                Global.g_JobData.pcbData.MultiBadMark[i].offset.x = 0;
                Global.g_JobData.pcbData.MultiBadMark[i].offset.y = 0;
            }

            // 62,500 iterations × 4 stores = 250,000 assignments for MultiSectionBadMark alone. It
            // is one of the two loops that dominate this method's cost.
            for (int i = 0; i < 62500; i++)
            {
                Global.g_JobData.pcbData.MultiSectionBadMark[i].InsMethod = 0;
                Global.g_JobData.pcbData.MultiSectionBadMark[i].MarkNo = 0;
                Global.g_JobData.pcbData.MultiSectionBadMark[i].offset.x = 0;
                Global.g_JobData.pcbData.MultiSectionBadMark[i].offset.y = 0;
            }

            // 125,000 iterations × 4 stores = 500,000 assignments, twice the loop above. Together
            // with it, these two loops account for 187,500 of the method's 188,813 iterations.
            for (int i = 0; i < 125000; i++)
            {
                Global.g_JobData.pcbData.MultiSectionFidutial[i].InsMethod = 0;
                Global.g_JobData.pcbData.MultiSectionFidutial[i].MarkNo = 0;
                Global.g_JobData.pcbData.MultiSectionFidutial[i].offset.x = 0;
                Global.g_JobData.pcbData.MultiSectionFidutial[i].offset.y = 0;
            }

            // GroupFidutialMark gets 500 entries cleared. The GroupFiducialNo scalar above is
            // zeroed separately, and the two names are spelled differently, so search for both
            // when tracing this data.
            for (int i = 0; i < 500; i++)
            {
                Global.g_JobData.pcbData.GroupFidutialMark[i].InsMethod = 0;
                Global.g_JobData.pcbData.GroupFidutialMark[i].MarkNo = 0;
                Global.g_JobData.pcbData.GroupFidutialMark[i].offset.x = 0;
                Global.g_JobData.pcbData.GroupFidutialMark[i].offset.y = 0;
            }

            // Each of the 50 ZHMDOrg entries has an EXE flag and a four-part offset (x, y, r and
            // z). All five values are zeroed, unlike the two-axis offsets of the mark arrays
            // above.
            for (int i = 0; i < 50; i++)
            {
                Global.g_JobData.pcbData.ZHMDOrg[i].EXE = 0;
                Global.g_JobData.pcbData.ZHMDOrg[i].offset.x = 0;
                Global.g_JobData.pcbData.ZHMDOrg[i].offset.y = 0;
                Global.g_JobData.pcbData.ZHMDOrg[i].offset.r = 0;
                Global.g_JobData.pcbData.ZHMDOrg[i].offset.z = 0;
            }
        }

        /// <summary>
        /// Rebuilds all 120 pick slots, resetting well over a hundred scalar members per slot plus
        /// the small inner arrays: SLC thresholds, lighting, lead sizes, odd lead groups and the
        /// Pattern center. The defaults are not all zero: Index follows the slot number, Use is 1,
        /// retry and timing values are non-zero, and Pos.z depends on Global.g_IsReferencePoint at
        /// the moment of the call.
        /// </summary>
        public void ClearPickData()
        {

            for (int i = 0; i < 120; i++)
            {
                Global.g_JobData.pickData[i].Group = string.Empty;
                Global.g_JobData.pickData[i].SubGroup = string.Empty;
                Global.g_JobData.pickData[i].PackType = string.Empty;
                // Index takes the loop counter, so each slot records its own position, for example
                // pickData[7].Index becomes 7. This differs from partData and the package arrays,
                // whose Index goes to 0 in every slot.
                Global.g_JobData.pickData[i].Index = i;
                Global.g_JobData.pickData[i].FeederNo = 0;
                Global.g_JobData.pickData[i].Name = string.Empty;
                Global.g_JobData.pickData[i].PackageName = string.Empty;
                Global.g_JobData.pickData[i].AssingFeedNo = 0;
                Global.g_JobData.pickData[i].NextFeed = 0;
                // Use is reset to 1, not 0. After a clear, every pick slot carries the same Use
                // value as an active one, even though its Name and FeederNo are empty.
                Global.g_JobData.pickData[i].Use = 1;
                Global.g_JobData.pickData[i].Type = 0;
                Global.g_JobData.pickData[i].Pos.x = 0;
                Global.g_JobData.pickData[i].Pos.y = 0;
                Global.g_JobData.pickData[i].Pos.r = 0;

                // Reads the global flag once per slot. If it is true the pick Z is 0; otherwise it
                // is 25. Changing g_IsReferencePoint before calling this method therefore changes
                // the starting Z of all 120 slots. Part_ZHeight below is set to 25 in either case.
                if (Global.g_IsReferencePoint == true)
                    Global.g_JobData.pickData[i].Pos.z = 0;
                else
                    Global.g_JobData.pickData[i].Pos.z = 25;

                Global.g_JobData.pickData[i].SimulPick = 0;
                Global.g_JobData.pickData[i].ReelType = 0;
                Global.g_JobData.pickData[i].ZSpeed = 0;
                Global.g_JobData.pickData[i].RSpeed = 0;
                Global.g_JobData.pickData[i].Pick2StepMotion = 0;
                Global.g_JobData.pickData[i].Place2StepMotion = 0;
                Global.g_JobData.pickData[i].PickDownMotionHeight = 0;
                Global.g_JobData.pickData[i].PickUpMotionHeight = 0;
                Global.g_JobData.pickData[i].PlaceDownMotionHeight = 0;
                Global.g_JobData.pickData[i].PlaceUpMotionHeight = 0;
                Global.g_JobData.pickData[i].PickDownMotionRatio = 0;
                Global.g_JobData.pickData[i].PickUpMotionRatio = 0;
                Global.g_JobData.pickData[i].PlaceDownMotionRatio = 0;
                Global.g_JobData.pickData[i].PlaceUpMotionRatio = 0;
                // FNormal and FTray nested members are each written field by field. Every nested
                // struct reached here ends with all its listed parts at 0.
                Global.g_JobData.pickData[i].FNormal.PartRemains = 0;
                Global.g_JobData.pickData[i].FNormal.PickContDly = 0;
                Global.g_JobData.pickData[i].FNormal.Pitch = 0;
                Global.g_JobData.pickData[i].XYSpeed = 0;
                Global.g_JobData.pickData[i].FTray.Current.x = 0;
                Global.g_JobData.pickData[i].FTray.Current.y = 0;
                Global.g_JobData.pickData[i].FTray.Pitch.x = 0;
                Global.g_JobData.pickData[i].FTray.Pitch.y = 0;
                Global.g_JobData.pickData[i].FTray.Shuttle = 0;
                Global.g_JobData.pickData[i].FTray.Total.x = 0;
                Global.g_JobData.pickData[i].FTray.Total.y = 0;
                Global.g_JobData.pickData[i].FTray.WastePos = 0;
                Global.g_JobData.pickData[i].FTray.MntXYNo.x = 0;
                Global.g_JobData.pickData[i].FTray.MntXYNo.y = 0;
                Global.g_JobData.pickData[i].FTray.MntXYOffset.x = 0;
                Global.g_JobData.pickData[i].FTray.MntXYOffset.y = 0;
                Global.g_JobData.pickData[i].FTray.Y_Speed = 0;
                Global.g_JobData.pickData[i].FTray.S_Speed = 0;
                Global.g_JobData.pickData[i].FTray.TrayTickness = 0;
                Global.g_JobData.pickData[i].CompDBNo = 0;
                Global.g_JobData.pickData[i].BarCodeStr = string.Empty;
                Global.g_JobData.pickData[i].VANO = 0;
                Global.g_JobData.pickData[i].CameraType = 0;
                Global.g_JobData.pickData[i].Devide = 0;
                Global.g_JobData.pickData[i].CompWidth = 0;
                Global.g_JobData.pickData[i].CompLength = 0;
                Global.g_JobData.pickData[i].CompHeight = 0;
                // MachineSide defaults to the literal "L", matching placeData machSide in
                // ClearPlaceData, not an empty string.
                Global.g_JobData.pickData[i].MachineSide = "L";
                Global.g_JobData.pickData[i].SubSectionKey = string.Empty;
                Global.g_JobData.pickData[i].AutoTeach = false;
                Global.g_JobData.pickData[i].AutoTeachOffsetX = 0;
                Global.g_JobData.pickData[i].AutoTeachOffsetY = 0;
                Global.g_JobData.pickData[i].HoleSize = 0;
                Global.g_JobData.pickData[i].iInteelliFeederType = 0;
                Global.g_JobData.pickData[i].Pick_Delay = 0;
                Global.g_JobData.pickData[i].PartX = 0;
                Global.g_JobData.pickData[i].PartY = 0;
                Global.g_JobData.pickData[i].PartT = 0;
                Global.g_JobData.pickData[i].IsValueFromDB = false;
                Global.g_JobData.pickData[i].IsNeedFeeding = false;
                Global.g_JobData.pickData[i].IsUserDefinedSize = false;
                Global.g_JobData.pickData[i].Z_Force = 0;
                Global.g_JobData.pickData[i].CoplanUsage = false;
                Global.g_JobData.pickData[i].CoplanTolerance = 0;
                Global.g_JobData.pickData[i].FlipChip = false;
                Global.g_JobData.pickData[i].FluxUsage = false;
                // Retry and the three timing values get fixed non-zero defaults (3 and 20).
                // partData in ClearPartData also gets PickRetry 3, but there PickTime, PlaceTime
                // and BlowTime go to 0.
                Global.g_JobData.pickData[i].PickRetry = 3;
                Global.g_JobData.pickData[i].PickTime = 20;
                Global.g_JobData.pickData[i].PlaceTime = 20;
                Global.g_JobData.pickData[i].BlowTime = 20;
                Global.g_JobData.pickData[i].PickNozzleType = 0;

                Global.g_JobData.pickData[i].TrayUse = false;
                Global.g_JobData.pickData[i].TrayThickness = 0;

                Global.g_JobData.pickData[i].StationNo = 0;
                Global.g_JobData.pickData[i].CompType = 0;
                Global.g_JobData.pickData[i].MultiTrayCompIndex = 0;
                // PartZHMDPos restarts at 1, while partData ZHMDPos in ClearPartData restarts at
                // 0.
                Global.g_JobData.pickData[i].PartZHMDPos = 1;
                Global.g_JobData.pickData[i].PartZHMDHeightOffset = 0;
                Global.g_JobData.pickData[i].SLC_Use = false;

                // Both SLC threshold arrays must hold at least 20 entries. Indices 0 to 19 are
                // zeroed for pick and for place in the same pass.
                for (int t = 0; t < 20; t++)
                {
                    Global.g_JobData.pickData[i].SLC_ThresholdPick[t] = 0;
                    Global.g_JobData.pickData[i].SLC_ThresholdPlace[t] = 0;
                }

                Global.g_JobData.pickData[i].TrayName = string.Empty;
                Global.g_JobData.pickData[i].FeederType = string.Empty;
                // Part_ZHeight is always 25, whatever value g_IsReferencePoint gave Pos.z above.
                // With the flag true, a cleared slot holds Pos.z = 0 and Part_ZHeight = 25.
                Global.g_JobData.pickData[i].Part_ZHeight = 25;
                Global.g_JobData.pickData[i].Description = string.Empty;
                Global.g_JobData.pickData[i].Inventory = string.Empty;

                Global.g_JobData.pickData[i].LeadType = 0;
                Global.g_JobData.pickData[i].LLead = 0;
                Global.g_JobData.pickData[i].RLead = 0;
                Global.g_JobData.pickData[i].ULead = 0;
                Global.g_JobData.pickData[i].DLead = 0;
                // C# chained assignment is right-associative: LeadWidth is set to 0 first, then
                // that value is assigned to LeadLength and then to LeadPitch. The lines that
                // follow zero the four per-side variants the same way.
                Global.g_JobData.pickData[i].LeadPitch = Global.g_JobData.pickData[i].LeadLength = Global.g_JobData.pickData[i].LeadWidth = 0;
                Global.g_JobData.pickData[i].LLeadPitch = Global.g_JobData.pickData[i].RLeadPitch = Global.g_JobData.pickData[i].ULeadPitch = Global.g_JobData.pickData[i].DLeadPitch = 0;
                Global.g_JobData.pickData[i].LLeadLength = Global.g_JobData.pickData[i].RLeadLength = Global.g_JobData.pickData[i].ULeadLength = Global.g_JobData.pickData[i].DLeadLength = 0;
                Global.g_JobData.pickData[i].LLeadWidth = Global.g_JobData.pickData[i].RLeadWidth = Global.g_JobData.pickData[i].ULeadWidth = Global.g_JobData.pickData[i].DLeadWidth = 0;
                Global.g_JobData.pickData[i].LLeadFtLen = Global.g_JobData.pickData[i].RLeadFtLen = Global.g_JobData.pickData[i].ULeadFtLen = Global.g_JobData.pickData[i].DLeadFtLen = 0;
                Global.g_JobData.pickData[i].Polarity = 0;
                // lighting holds at least three entries per slot. Indices 0 to 2 are zeroed.
                for (int j = 0; j < 3; j++)
                {
                    Global.g_JobData.pickData[i].lighting[j] = 0;
                }

                Global.g_JobData.pickData[i].PackageXYSpeed = string.Empty;
                Global.g_JobData.pickData[i].PackageZSpeed = string.Empty;
                // Clears the three package timing values through one chained assignment. The
                // Package speed strings above become string.Empty rather than "0".
                Global.g_JobData.pickData[i].PackagePickTime = Global.g_JobData.pickData[i].PackageBlowTime = Global.g_JobData.pickData[i].PackagePlaceTime = 0;
                Global.g_JobData.pickData[i].PackagePushCount = 0;
                Global.g_JobData.pickData[i].CameraBracket = 0;
                // SizeTolerance, LSTolerance and VisionOption share one chained zero. RecogOption
                // is reset on its own line.
                Global.g_JobData.pickData[i].SizeTolerance = Global.g_JobData.pickData[i].LSTolerance = Global.g_JobData.pickData[i].VisionOption = 0;
                Global.g_JobData.pickData[i].RecogOption = 0;

                // The four-entry lead arrays, indexed 0 to 3, sit alongside the per-side scalars
                // L/R/U/DLeadLength etc. cleared above. Both forms are zeroed, so neither keeps a
                // stale value after a clear.
                for (int j = 0; j < 4; j++)
                {
                    Global.g_JobData.pickData[i].leadLength[j] = 0;
                    Global.g_JobData.pickData[i].leadWidth[j] = 0;
                    Global.g_JobData.pickData[i].leadPitch[j] = 0;
                    Global.g_JobData.pickData[i].footLength[j] = 0;
                }

                Global.g_JobData.pickData[i].PackageType = string.Empty;
                Global.g_JobData.pickData[i].PackageComment = string.Empty;
                Global.g_JobData.pickData[i].PackageTraining = false;
                Global.g_JobData.pickData[i].CameraName = string.Empty;
                Global.g_JobData.pickData[i].Deleted = string.Empty;
                Global.g_JobData.pickData[i].MissingBall = false;
                Global.g_JobData.pickData[i].MissingBallsInfo = string.Empty;
                Global.g_JobData.pickData[i].LineNo = 0;
                Global.g_JobData.pickData[i].LinePitch = 0;
                Global.g_JobData.pickData[i].LineWidth = 0;
                Global.g_JobData.pickData[i].LineOffsetX = 0;
                Global.g_JobData.pickData[i].LineOffsetY = 0;
                Global.g_JobData.pickData[i].NozzleID = 0;

                // Twenty odd-lead arrays (five measures × four sides) are each cleared for entries
                // 0 to 3.
                for (int j = 0; j < 4; j++)
                {
                    Global.g_JobData.pickData[i].odd.LNoLead[j] = 0;
                    Global.g_JobData.pickData[i].odd.RNoLead[j] = 0;
                    Global.g_JobData.pickData[i].odd.UNoLead[j] = 0;
                    Global.g_JobData.pickData[i].odd.DNoLead[j] = 0;
                    Global.g_JobData.pickData[i].odd.LLeadLength[j] = 0;
                    Global.g_JobData.pickData[i].odd.RLeadLength[j] = 0;
                    Global.g_JobData.pickData[i].odd.ULeadLength[j] = 0;
                    Global.g_JobData.pickData[i].odd.DLeadLength[j] = 0;
                    Global.g_JobData.pickData[i].odd.LLeadWidth[j] = 0;
                    Global.g_JobData.pickData[i].odd.RLeadWidth[j] = 0;
                    Global.g_JobData.pickData[i].odd.ULeadWidth[j] = 0;
                    Global.g_JobData.pickData[i].odd.DLeadWidth[j] = 0;
                    Global.g_JobData.pickData[i].odd.LLeadPitch[j] = 0;
                    Global.g_JobData.pickData[i].odd.RLeadPitch[j] = 0;
                    Global.g_JobData.pickData[i].odd.ULeadPitch[j] = 0;
                    Global.g_JobData.pickData[i].odd.DLeadPitch[j] = 0;
                    Global.g_JobData.pickData[i].odd.LLeadFootLength[j] = 0;
                    Global.g_JobData.pickData[i].odd.RLeadFootLength[j] = 0;
                    Global.g_JobData.pickData[i].odd.ULeadFootLength[j] = 0;
                    Global.g_JobData.pickData[i].odd.DLeadFootLength[j] = 0;
                }

                // Group pitch arrays are cleared for three entries per side, against four entries
                // for the lead arrays above. This matches the three between-group pitch fields per
                // side (1_2, 2_3, 3_4) in oddData.
                for (int j = 0; j < 3; j++)
                {
                    Global.g_JobData.pickData[i].odd.LGroupPitch[j] = 0;
                    Global.g_JobData.pickData[i].odd.RGroupPitch[j] = 0;
                    Global.g_JobData.pickData[i].odd.UGroupPitch[j] = 0;
                    Global.g_JobData.pickData[i].odd.DGroupPitch[j] = 0;
                }

                // Pattern angle and both center coordinates go to 0.0f. PatternValue becomes
                // string.Empty, the same reset that ClearPatternData applies to patternData.
                Global.g_JobData.pickData[i].Pattern.fAngle = 0.0f;
                Global.g_JobData.pickData[i].Pattern.fCenter[0] = 0.0f;
                Global.g_JobData.pickData[i].Pattern.fCenter[1] = 0.0f;
                Global.g_JobData.pickData[i].Pattern.nPSize = 0;
                Global.g_JobData.pickData[i].Pattern.PatternValue = string.Empty;
            }
        }

        /// <summary>
        /// Resets 3,500 place slots. Each slot gets its position in Index, and several members
        /// start at 1, literal strings or 0.0f offsets on its two PartMark entries. placeData must
        /// hold at least 3,500 elements.
        /// </summary>
        public void ClearPlaceData()
        {

            for (int i = 0; i < 3500; i++)
            {
                // As with pickData, Index equals the slot number, so placeData[3499].Index becomes
                // 3499 after a clear.
                Global.g_JobData.placeData[i].Index = i;
                // Table, Pos.exe, Head, PickOrder, PlaceOrder and CamNo all restart at 1, while
                // Step, Block, FeedIndex and the nozzle members restart at 0.
                Global.g_JobData.placeData[i].Table = 1;
                Global.g_JobData.placeData[i].Step = 0;
                Global.g_JobData.placeData[i].LocID = string.Empty;
                Global.g_JobData.placeData[i].Name = string.Empty;
                Global.g_JobData.placeData[i].Pos.exe = 1;
                Global.g_JobData.placeData[i].Pos.Org.x = 0;
                Global.g_JobData.placeData[i].Pos.Org.y = 0;
                Global.g_JobData.placeData[i].Pos.Org.r = 0;
                Global.g_JobData.placeData[i].FeedIndex = 0;
                Global.g_JobData.placeData[i].Block = 0;
                Global.g_JobData.placeData[i].Head = 1;
                Global.g_JobData.placeData[i].NozzleNo = 0;
                Global.g_JobData.placeData[i].NozzleType = 0;
                Global.g_JobData.placeData[i].PickOrder = 1;
                Global.g_JobData.placeData[i].PlaceOrder = 1;
                Global.g_JobData.placeData[i].CamNo = 1;
                Global.g_JobData.placeData[i].ChkPos = 0;
                // machSide and FoxStep get the fixed strings "L" and "1step", so neither is empty
                // after a clear.
                Global.g_JobData.placeData[i].machSide = "L";
                Global.g_JobData.placeData[i].FoxStep = "1step";
                Global.g_JobData.placeData[i].Section = 0;
                Global.g_JobData.placeData[i].PointNo = 0;

                // Both PartMark entries (0 and 1) get their mark number, method and offset zeroed.
                // The offsets use float literals.
                for (int j = 0; j < 2; j++)
                {
                    Global.g_JobData.placeData[i].PartMark[j].InsMethod = 0;
                    Global.g_JobData.placeData[i].PartMark[j].MarkNo = 0;
                    Global.g_JobData.placeData[i].PartMark[j].offset.x = 0.0f;
                    Global.g_JobData.placeData[i].PartMark[j].offset.y = 0.0f;
                }
            }
        }

        /// <summary>
        /// Resets 100 mark slots. Every slot gets MarkNo 0, not its index, so after a clear no slot
        /// can be told apart by MarkNo.
        /// </summary>
        public void ClearMarkData()
        {
            for (int i = 0; i < 100; i++)
            {
                Global.g_JobData.markData[i].MarkNo = 0;
                Global.g_JobData.markData[i].Name = string.Empty;
                Global.g_JobData.markData[i].Type = 0;
                Global.g_JobData.markData[i].Color = 0;
                // The Win corners (x1, y1) and (x2, y2) both become (0, 0), leaving a zero-size
                // window.
                Global.g_JobData.markData[i].Win.x1 = 0;
                Global.g_JobData.markData[i].Win.y1 = 0;
                Global.g_JobData.markData[i].Win.x2 = 0;
                Global.g_JobData.markData[i].Win.y2 = 0;
                Global.g_JobData.markData[i].Threshold = 0;
                Global.g_JobData.markData[i].ThresMethod = 0;
                Global.g_JobData.markData[i].Tolerance = 0;
                Global.g_JobData.markData[i].InspectMethod = 0;
                Global.g_JobData.markData[i].LEDLevel = 0;
                Global.g_JobData.markData[i].Area = 0;
                // D1, D2, W1, W2, A1 and A2 are cleared with float literals 0.0f, and the other
                // mark members with integer 0.
                Global.g_JobData.markData[i].D1 = 0.0f;
                Global.g_JobData.markData[i].D2 = 0.0f;
                Global.g_JobData.markData[i].W1 = 0.0f;
                Global.g_JobData.markData[i].W2 = 0.0f;
                Global.g_JobData.markData[i].A1 = 0.0f;
                Global.g_JobData.markData[i].A2 = 0.0f;
                Global.g_JobData.markData[i].State = string.Empty;
                Global.g_JobData.markData[i].ColorCameraRed = 0;
                Global.g_JobData.markData[i].ColorCameraGreen = 0;
                Global.g_JobData.markData[i].ColorCameraBlue = 0;

                // LEDLevelA and LEDLevelB are cleared along with LEDLevel above, so all three LED
                // levels start at 0.
                Global.g_JobData.markData[i].LEDLevelA = 0;
                Global.g_JobData.markData[i].LEDLevelB = 0;
            }
        }

        /// <summary>
        /// Clears the eight parameterData members it names: two strings to string.Empty and six
        /// numeric settings to 0. There is no loop, so it cannot fail on array bounds.
        /// </summary>
        public void ClearParameterData()
        {
            Global.g_JobData.parameterData.ModelNameOfPRG = string.Empty;
            Global.g_JobData.parameterData.ParameterNum = string.Empty;
            Global.g_JobData.parameterData.BeltMidTime = 0;
            Global.g_JobData.parameterData.BeltStopDelay = 0;
            Global.g_JobData.parameterData.DualMarkCheckLoop = 0;
            Global.g_JobData.parameterData.FirstMarkUse = 0;
            Global.g_JobData.parameterData.SingleMarkCheck = 0;
            Global.g_JobData.parameterData.RunTimeCamera = 0;
        }

        /// <summary>
        /// Resets 120 part slots, the same bound ClearPickData uses for pickData. Both arrays must
        /// hold at least 120 elements.
        /// </summary>
        public void ClearPartData()
        {
            for (int i = 0; i < 120; i++)
            {
                // Index is 0 in every part slot, unlike pickData where it follows the slot number.
                Global.g_JobData.partData[i].Index = 0;
                Global.g_JobData.partData[i].PartName = string.Empty;
                Global.g_JobData.partData[i].PackageNo = string.Empty;
                Global.g_JobData.partData[i].PackageName = string.Empty;
                // FeederType, ReelType and FeederNo are strings reset to "0" rather than
                // string.Empty. A later check for an empty string will treat a cleared part as
                // filled in.
                Global.g_JobData.partData[i].FeederType = "0";
                Global.g_JobData.partData[i].ReelType = "0";
                Global.g_JobData.partData[i].FeederNo = "0";
                Global.g_JobData.partData[i].FeederIndexPitch = string.Empty;
                Global.g_JobData.partData[i].Barcode = string.Empty;
                Global.g_JobData.partData[i].PickUpTheta = 0;
                Global.g_JobData.partData[i].Z_Height = 0;
                Global.g_JobData.partData[i].Description = string.Empty;
                Global.g_JobData.partData[i].XY_Speed = string.Empty;
                Global.g_JobData.partData[i].Z_Speed = string.Empty;
                Global.g_JobData.partData[i].Pick_Delay = 0;
                Global.g_JobData.partData[i].Quantity = 0;
                Global.g_JobData.partData[i].Inventory = string.Empty;
                Global.g_JobData.partData[i].BlowTime = 0;
                Global.g_JobData.partData[i].PickTime = 0;
                Global.g_JobData.partData[i].PlaceTime = 0;
                Global.g_JobData.partData[i].R_Speed = string.Empty;
                // PickRetry restarts at 3, matching pickData, while BlowTime, PickTime and
                // PlaceTime above restart at 0 rather than pickData's 20.
                Global.g_JobData.partData[i].PickRetry = 3;
                Global.g_JobData.partData[i].CoplanUsage = false;
                Global.g_JobData.partData[i].CoplanTolerance = 0;
                Global.g_JobData.partData[i].FluxUsage = false;

                // The ZHMD members and the two-step motion heights and ratios are all zeroed.
                // Unlike pickData's PartZHMDPos, ZHMDPos here restarts at 0.
                Global.g_JobData.partData[i].ZHMDPos = 0;
                Global.g_JobData.partData[i].Pick2StepMotion = 0;
                Global.g_JobData.partData[i].Place2StepMotion = 0;
                Global.g_JobData.partData[i].PickDownMotionHeight = 0;
                Global.g_JobData.partData[i].PickUpMotionHeight = 0;
                Global.g_JobData.partData[i].PlaceDownMotionHeight = 0;
                Global.g_JobData.partData[i].PlaceUpMotionHeight = 0;
                Global.g_JobData.partData[i].PickDownMotionRatio = 0;
                Global.g_JobData.partData[i].PickUpMotionRatio = 0;
                Global.g_JobData.partData[i].PlaceDownMotionRatio = 0;
                Global.g_JobData.partData[i].PlaceUpMotionRatio = 0;
                Global.g_JobData.partData[i].ZHMDHeightOffset = 0;
                Global.g_JobData.partData[i].ZHMDXOffset = 0;
                Global.g_JobData.partData[i].ZHMDYOffset = 0;
                Global.g_JobData.partData[i].SL_USE = 0;
                Global.g_JobData.partData[i].Group = string.Empty;
                Global.g_JobData.partData[i].SubGroup = string.Empty;
                Global.g_JobData.partData[i].PackType = string.Empty;
            }
        }

        /// <summary>
        /// Zeroes eight dbinfoData counters, one for each array cleared by ClearCCSData through
        /// ClearPatternData. Like the other section clears, it only writes; it does not look at
        /// those arrays.
        /// </summary>
        public void ClearDBInfoData()
        {
            Global.g_JobData.dbinfoData.ccsNo = 0;
            Global.g_JobData.dbinfoData.scsNo = 0;
            Global.g_JobData.dbinfoData.bgaNo = 0;
            Global.g_JobData.dbinfoData.cnnNo = 0;
            Global.g_JobData.dbinfoData.oddNo = 0;
            Global.g_JobData.dbinfoData.patternNo = 0;
            Global.g_JobData.dbinfoData.stickNo = 0;
            Global.g_JobData.dbinfoData.trayNo = 0;
        }

        /// <summary>
        /// Resets 50 ccsData slots. Every member goes to 0, false or string.Empty, and Index is 0
        /// in every slot.
        /// </summary>
        public void ClearCCSData()
        {
            for (int i = 0; i < 50; i++)
            {
                Global.g_JobData.ccsData[i].Index = 0;
                Global.g_JobData.ccsData[i].DBNo = string.Empty;
                Global.g_JobData.ccsData[i].PackageName = string.Empty;
                Global.g_JobData.ccsData[i].PackageType = string.Empty;
                Global.g_JobData.ccsData[i].Comment = string.Empty;
                Global.g_JobData.ccsData[i].LeadType = string.Empty;
                // CLength, Width and Height are zeroed together with the per-side lead counts and
                // sizes below. That is sixteen lead size members, four measures for each of the
                // four sides.
                Global.g_JobData.ccsData[i].CLength = 0;
                Global.g_JobData.ccsData[i].Width = 0;
                Global.g_JobData.ccsData[i].Height = 0;
                Global.g_JobData.ccsData[i].NozzleID = string.Empty;
                Global.g_JobData.ccsData[i].NoLeftLead = 0;
                Global.g_JobData.ccsData[i].NoRightLead = 0;
                Global.g_JobData.ccsData[i].NoUpLead = 0;
                Global.g_JobData.ccsData[i].NoDownLead = 0;
                Global.g_JobData.ccsData[i].LLeadLeng = 0;
                Global.g_JobData.ccsData[i].RLeadLeng = 0;
                Global.g_JobData.ccsData[i].ULeadLeng = 0;
                Global.g_JobData.ccsData[i].DLeadLeng = 0;
                Global.g_JobData.ccsData[i].LLeadWid = 0;
                Global.g_JobData.ccsData[i].RLeadWid = 0;
                Global.g_JobData.ccsData[i].ULeadWid = 0;
                Global.g_JobData.ccsData[i].DLeadWid = 0;
                Global.g_JobData.ccsData[i].LLeadPitch = 0;
                Global.g_JobData.ccsData[i].RLeadPitch = 0;
                Global.g_JobData.ccsData[i].ULeadPitch = 0;
                Global.g_JobData.ccsData[i].DLeadPitch = 0;
                Global.g_JobData.ccsData[i].LLeadFootLeng = 0;
                Global.g_JobData.ccsData[i].RLeadFootLeng = 0;
                Global.g_JobData.ccsData[i].ULeadFootLeng = 0;
                Global.g_JobData.ccsData[i].DLeadFootLeng = 0;
                // Polarity, CameraType and CameraBracket are strings here and are reset to
                // string.Empty. Their pickData counterparts, Polarity and CameraBracket, are
                // numeric and reset to 0.
                Global.g_JobData.ccsData[i].Polarity = string.Empty;
                Global.g_JobData.ccsData[i].LightDown = 0;
                Global.g_JobData.ccsData[i].LightSide = 0;
                Global.g_JobData.ccsData[i].XY_Speed = string.Empty;
                Global.g_JobData.ccsData[i].Z_Speed = string.Empty;
                Global.g_JobData.ccsData[i].Z_Force = 0;
                Global.g_JobData.ccsData[i].FeederType = string.Empty;
                Global.g_JobData.ccsData[i].ReelType = string.Empty;
                Global.g_JobData.ccsData[i].PushCount = 0;
                Global.g_JobData.ccsData[i].Image = string.Empty;
                Global.g_JobData.ccsData[i].Training = false;
                Global.g_JobData.ccsData[i].CameraType = string.Empty;
                Global.g_JobData.ccsData[i].VisionOption = 0;
                Global.g_JobData.ccsData[i].LSTolerance = 0;
                Global.g_JobData.ccsData[i].Deleted = string.Empty;
                Global.g_JobData.ccsData[i].CameraBracket = string.Empty;
                Global.g_JobData.ccsData[i].BlowTime = 0;
                Global.g_JobData.ccsData[i].PickTime = 0;
                Global.g_JobData.ccsData[i].PlaceTime = 0;
                Global.g_JobData.ccsData[i].SizeTolerance = 0;
                // SUBSECTION_KEY and the AutoTeach members close each package record. The same
                // closing group appears in the scs, bga, cnn, odd and pattern clears.
                Global.g_JobData.ccsData[i].SUBSECTION_KEY = string.Empty;
                Global.g_JobData.ccsData[i].AutoTeach = false;
                Global.g_JobData.ccsData[i].AutoTeachOffsetX = 0;
                Global.g_JobData.ccsData[i].AutoTeachOffsetY = 0;
                Global.g_JobData.ccsData[i].HoleSize = 0;
            }
        }

        /// <summary>
        /// Resets 50 scsData slots, assigning the same members in the same order as ClearCCSData. A
        /// member added to one of these package records needs a matching line in each method that
        /// clears that record.
        /// </summary>
        public void ClearSCSData()
        {
            for (int i = 0; i < 50; i++)
            {
                Global.g_JobData.scsData[i].Index = 0;
                Global.g_JobData.scsData[i].DBNo = string.Empty;
                Global.g_JobData.scsData[i].PackageName = string.Empty;
                Global.g_JobData.scsData[i].PackageType = string.Empty;
                Global.g_JobData.scsData[i].Comment = string.Empty;
                Global.g_JobData.scsData[i].LeadType = string.Empty;
                Global.g_JobData.scsData[i].CLength = 0;
                Global.g_JobData.scsData[i].Width = 0;
                Global.g_JobData.scsData[i].Height = 0;
                Global.g_JobData.scsData[i].NozzleID = string.Empty;
                Global.g_JobData.scsData[i].NoLeftLead = 0;
                Global.g_JobData.scsData[i].NoRightLead = 0;
                Global.g_JobData.scsData[i].NoUpLead = 0;
                Global.g_JobData.scsData[i].NoDownLead = 0;
                Global.g_JobData.scsData[i].LLeadLeng = 0;
                Global.g_JobData.scsData[i].RLeadLeng = 0;
                Global.g_JobData.scsData[i].ULeadLeng = 0;
                Global.g_JobData.scsData[i].DLeadLeng = 0;
                Global.g_JobData.scsData[i].LLeadWid = 0;
                Global.g_JobData.scsData[i].RLeadWid = 0;
                Global.g_JobData.scsData[i].ULeadWid = 0;
                Global.g_JobData.scsData[i].DLeadWid = 0;
                Global.g_JobData.scsData[i].LLeadPitch = 0;
                Global.g_JobData.scsData[i].RLeadPitch = 0;
                Global.g_JobData.scsData[i].ULeadPitch = 0;
                Global.g_JobData.scsData[i].DLeadPitch = 0;
                Global.g_JobData.scsData[i].LLeadFootLeng = 0;
                Global.g_JobData.scsData[i].RLeadFootLeng = 0;
                Global.g_JobData.scsData[i].ULeadFootLeng = 0;
                Global.g_JobData.scsData[i].DLeadFootLeng = 0;
                Global.g_JobData.scsData[i].Polarity = string.Empty;
                Global.g_JobData.scsData[i].LightDown = 0;
                Global.g_JobData.scsData[i].LightSide = 0;
                Global.g_JobData.scsData[i].XY_Speed = string.Empty;
                Global.g_JobData.scsData[i].Z_Speed = string.Empty;
                Global.g_JobData.scsData[i].Z_Force = 0;
                Global.g_JobData.scsData[i].FeederType = string.Empty;
                Global.g_JobData.scsData[i].ReelType = string.Empty;
                Global.g_JobData.scsData[i].PushCount = 0;
                Global.g_JobData.scsData[i].Image = string.Empty;
                Global.g_JobData.scsData[i].Training = false;
                Global.g_JobData.scsData[i].CameraType = string.Empty;
                Global.g_JobData.scsData[i].VisionOption = 0;
                Global.g_JobData.scsData[i].LSTolerance = 0;
                Global.g_JobData.scsData[i].Deleted = string.Empty;
                Global.g_JobData.scsData[i].CameraBracket = string.Empty;
                Global.g_JobData.scsData[i].BlowTime = 0;
                Global.g_JobData.scsData[i].PickTime = 0;
                Global.g_JobData.scsData[i].PlaceTime = 0;
                Global.g_JobData.scsData[i].SizeTolerance = 0;
                Global.g_JobData.scsData[i].SUBSECTION_KEY = string.Empty;
                Global.g_JobData.scsData[i].AutoTeach = false;
                Global.g_JobData.scsData[i].AutoTeachOffsetX = 0;
                Global.g_JobData.scsData[i].AutoTeachOffsetY = 0;
                Global.g_JobData.scsData[i].HoleSize = 0;
            }
        }

        /// <summary>
        /// Resets 50 bgaData slots. This record shares the package header and trailing members with
        /// ccsData but has ball and grid members where ccsData has per-side leads.
        /// </summary>
        public void ClearBGAData()
        {
            for (int i = 0; i < 50; i++)
            {
                Global.g_JobData.bgaData[i].Index = 0;
                Global.g_JobData.bgaData[i].DBNo = string.Empty;
                Global.g_JobData.bgaData[i].PackageName = string.Empty;
                Global.g_JobData.bgaData[i].PackageType = string.Empty;
                Global.g_JobData.bgaData[i].Comment = string.Empty;
                Global.g_JobData.bgaData[i].LeadType = string.Empty;
                Global.g_JobData.bgaData[i].CLength = 0;
                Global.g_JobData.bgaData[i].Width = 0;
                Global.g_JobData.bgaData[i].Height = 0;
                Global.g_JobData.bgaData[i].NozzleID = string.Empty;
                // Ball counts, radius, pitches, height and tolerances are zeroed, along with the
                // grid type, angle and location values and their tolerances.
                Global.g_JobData.bgaData[i].BallNoY = 0;
                Global.g_JobData.bgaData[i].BallNoX = 0;
                Global.g_JobData.bgaData[i].BallRadius = 0;
                Global.g_JobData.bgaData[i].BallPitchX = 0;
                Global.g_JobData.bgaData[i].BallPitchY = 0;
                Global.g_JobData.bgaData[i].BallHeight = 0;
                Global.g_JobData.bgaData[i].BallXTolerance = 0;
                Global.g_JobData.bgaData[i].BallYTolerance = 0;
                Global.g_JobData.bgaData[i].GridType = 0;
                Global.g_JobData.bgaData[i].GridAngle = 0;
                Global.g_JobData.bgaData[i].GridAngleTolerance = 0;
                Global.g_JobData.bgaData[i].GridLocX = 0;
                Global.g_JobData.bgaData[i].GridLocXTolerance = 0;
                Global.g_JobData.bgaData[i].GridLocY = 0;
                Global.g_JobData.bgaData[i].GridLocYTolerance = 0;
                Global.g_JobData.bgaData[i].Polarity = string.Empty;
                Global.g_JobData.bgaData[i].LightDown = 0;
                Global.g_JobData.bgaData[i].LightSide = 0;
                Global.g_JobData.bgaData[i].XY_Speed = string.Empty;
                Global.g_JobData.bgaData[i].Z_Speed = string.Empty;
                Global.g_JobData.bgaData[i].Z_Force = 0;
                Global.g_JobData.bgaData[i].FeederType = string.Empty;
                Global.g_JobData.bgaData[i].ReelType = string.Empty;
                Global.g_JobData.bgaData[i].PushCount = 0;
                Global.g_JobData.bgaData[i].Image = string.Empty;
                Global.g_JobData.bgaData[i].Training = false;
                Global.g_JobData.bgaData[i].CameraType = string.Empty;
                Global.g_JobData.bgaData[i].VisionOption = 0;
                Global.g_JobData.bgaData[i].LSTolerance = 0;
                Global.g_JobData.bgaData[i].Deleted = string.Empty;
                // MissingBall and MissingBallsInfo are reset here, as they are for pickData. None
                // of the other package records cleared in this class has these members.
                Global.g_JobData.bgaData[i].MissingBall = false;
                Global.g_JobData.bgaData[i].MissingBallsInfo = string.Empty;
                Global.g_JobData.bgaData[i].CameraBracket = string.Empty;
                Global.g_JobData.bgaData[i].BlowTime = 0;
                Global.g_JobData.bgaData[i].PickTime = 0;
                Global.g_JobData.bgaData[i].PlaceTime = 0;
                Global.g_JobData.bgaData[i].SizeTolerance = 0;
                Global.g_JobData.bgaData[i].SUBSECTION_KEY = string.Empty;
                Global.g_JobData.bgaData[i].AutoTeach = false;
                Global.g_JobData.bgaData[i].AutoTeachOffsetX = 0;
                Global.g_JobData.bgaData[i].AutoTeachOffsetY = 0;
                Global.g_JobData.bgaData[i].HoleSize = 0;
            }
        }

        /// <summary>
        /// Resets 50 cnnData slots with the same member list and order as ClearCCSData, so the two
        /// methods change together.
        /// </summary>
        public void ClearCNNData()
        {
            for (int i = 0; i < 50; i++)
            {
                Global.g_JobData.cnnData[i].Index = 0;
                Global.g_JobData.cnnData[i].DBNo = string.Empty;
                Global.g_JobData.cnnData[i].PackageName = string.Empty;
                Global.g_JobData.cnnData[i].PackageType = string.Empty;
                Global.g_JobData.cnnData[i].Comment = string.Empty;
                Global.g_JobData.cnnData[i].LeadType = string.Empty;
                Global.g_JobData.cnnData[i].CLength = 0;
                Global.g_JobData.cnnData[i].Width = 0;
                Global.g_JobData.cnnData[i].Height = 0;
                Global.g_JobData.cnnData[i].NozzleID = string.Empty;
                Global.g_JobData.cnnData[i].NoLeftLead = 0;
                Global.g_JobData.cnnData[i].NoRightLead = 0;
                Global.g_JobData.cnnData[i].NoUpLead = 0;
                Global.g_JobData.cnnData[i].NoDownLead = 0;
                Global.g_JobData.cnnData[i].LLeadLeng = 0;
                Global.g_JobData.cnnData[i].RLeadLeng = 0;
                Global.g_JobData.cnnData[i].ULeadLeng = 0;
                Global.g_JobData.cnnData[i].DLeadLeng = 0;
                Global.g_JobData.cnnData[i].LLeadWid = 0;
                Global.g_JobData.cnnData[i].RLeadWid = 0;
                Global.g_JobData.cnnData[i].ULeadWid = 0;
                Global.g_JobData.cnnData[i].DLeadWid = 0;
                Global.g_JobData.cnnData[i].LLeadPitch = 0;
                Global.g_JobData.cnnData[i].RLeadPitch = 0;
                Global.g_JobData.cnnData[i].ULeadPitch = 0;
                Global.g_JobData.cnnData[i].DLeadPitch = 0;
                Global.g_JobData.cnnData[i].LLeadFootLeng = 0;
                Global.g_JobData.cnnData[i].RLeadFootLeng = 0;
                Global.g_JobData.cnnData[i].ULeadFootLeng = 0;
                Global.g_JobData.cnnData[i].DLeadFootLeng = 0;
                Global.g_JobData.cnnData[i].Polarity = string.Empty;
                Global.g_JobData.cnnData[i].LightDown = 0;
                Global.g_JobData.cnnData[i].LightSide = 0;
                Global.g_JobData.cnnData[i].XY_Speed = string.Empty;
                Global.g_JobData.cnnData[i].Z_Speed = string.Empty;
                Global.g_JobData.cnnData[i].Z_Force = 0;
                Global.g_JobData.cnnData[i].FeederType = string.Empty;
                Global.g_JobData.cnnData[i].ReelType = string.Empty;
                Global.g_JobData.cnnData[i].PushCount = 0;
                Global.g_JobData.cnnData[i].Image = string.Empty;
                Global.g_JobData.cnnData[i].Training = false;
                Global.g_JobData.cnnData[i].CameraType = string.Empty;
                Global.g_JobData.cnnData[i].VisionOption = 0;
                Global.g_JobData.cnnData[i].LSTolerance = 0;
                Global.g_JobData.cnnData[i].Deleted = string.Empty;
                Global.g_JobData.cnnData[i].CameraBracket = string.Empty;
                Global.g_JobData.cnnData[i].BlowTime = 0;
                Global.g_JobData.cnnData[i].PickTime = 0;
                Global.g_JobData.cnnData[i].PlaceTime = 0;
                Global.g_JobData.cnnData[i].SizeTolerance = 0;
                Global.g_JobData.cnnData[i].SUBSECTION_KEY = string.Empty;
                Global.g_JobData.cnnData[i].AutoTeach = false;
                Global.g_JobData.cnnData[i].AutoTeachOffsetX = 0;
                Global.g_JobData.cnnData[i].AutoTeachOffsetY = 0;
                Global.g_JobData.cnnData[i].HoleSize = 0;
            }
        }

        /// <summary>
        /// Resets 50 oddData slots. Each side (L, R, U, D) has a group count, four numbered lead
        /// groups with count, length, width, pitch and foot length, and three pitches between
        /// neighbouring groups. That makes 4 × (1 + 4 × 5 + 3) = 96 lead members zeroed per slot.
        /// </summary>
        public void ClearODDData()
        {
            for (int i = 0; i < 50; i++)
            {
                Global.g_JobData.oddData[i].Index = 0;
                Global.g_JobData.oddData[i].DBNo = string.Empty;
                Global.g_JobData.oddData[i].PackageName = string.Empty;
                Global.g_JobData.oddData[i].PackageType = string.Empty;
                Global.g_JobData.oddData[i].Comment = string.Empty;
                Global.g_JobData.oddData[i].LeadType = string.Empty;
                Global.g_JobData.oddData[i].CLength = 0;
                Global.g_JobData.oddData[i].Width = 0;
                Global.g_JobData.oddData[i].Height = 0;
                Global.g_JobData.oddData[i].NozzleID = string.Empty;
                // LLeadGroups is zeroed first, then the four left groups and the pitches between
                // them. The R, U and D blocks below follow the same pattern.
                Global.g_JobData.oddData[i].LLeadGroups = 0;
                Global.g_JobData.oddData[i].LLeadNo1 = 0;
                Global.g_JobData.oddData[i].LLeadLeng1 = 0;
                Global.g_JobData.oddData[i].LLeadWid1 = 0;
                Global.g_JobData.oddData[i].LLeadPitch1 = 0;
                Global.g_JobData.oddData[i].LLeadFootLeng1 = 0;
                Global.g_JobData.oddData[i].LGroupPitch1_2 = 0;
                Global.g_JobData.oddData[i].LLeadNo2 = 0;
                Global.g_JobData.oddData[i].LLeadLeng2 = 0;
                Global.g_JobData.oddData[i].LLeadWid2 = 0;
                Global.g_JobData.oddData[i].LLeadPitch2 = 0;
                Global.g_JobData.oddData[i].LLeadFootLeng2 = 0;
                Global.g_JobData.oddData[i].LGroupPitch2_3 = 0;
                Global.g_JobData.oddData[i].LLeadNo3 = 0;
                Global.g_JobData.oddData[i].LLeadLeng3 = 0;
                Global.g_JobData.oddData[i].LLeadWid3 = 0;
                Global.g_JobData.oddData[i].LLeadPitch3 = 0;
                Global.g_JobData.oddData[i].LLeadFootLeng3 = 0;
                Global.g_JobData.oddData[i].LGroupPitch3_4 = 0;
                Global.g_JobData.oddData[i].LLeadNo4 = 0;
                Global.g_JobData.oddData[i].LLeadLeng4 = 0;
                Global.g_JobData.oddData[i].LLeadWid4 = 0;
                Global.g_JobData.oddData[i].LLeadPitch4 = 0;
                Global.g_JobData.oddData[i].LLeadFootLeng4 = 0;
                Global.g_JobData.oddData[i].RLeadGroups = 0;
                Global.g_JobData.oddData[i].RLeadNo1 = 0;
                Global.g_JobData.oddData[i].RLeadLeng1 = 0;
                Global.g_JobData.oddData[i].RLeadWid1 = 0;
                Global.g_JobData.oddData[i].RLeadPitch1 = 0;
                Global.g_JobData.oddData[i].RLeadFootLeng1 = 0;
                Global.g_JobData.oddData[i].RGroupPitch1_2 = 0;
                Global.g_JobData.oddData[i].RLeadNo2 = 0;
                Global.g_JobData.oddData[i].RLeadLeng2 = 0;
                Global.g_JobData.oddData[i].RLeadWid2 = 0;
                Global.g_JobData.oddData[i].RLeadPitch2 = 0;
                Global.g_JobData.oddData[i].RLeadFootLeng2 = 0;
                Global.g_JobData.oddData[i].RGroupPitch2_3 = 0;
                Global.g_JobData.oddData[i].RLeadNo3 = 0;
                Global.g_JobData.oddData[i].RLeadLeng3 = 0;
                Global.g_JobData.oddData[i].RLeadWid3 = 0;
                Global.g_JobData.oddData[i].RLeadPitch3 = 0;
                Global.g_JobData.oddData[i].RLeadFootLeng3 = 0;
                Global.g_JobData.oddData[i].RGroupPitch3_4 = 0;
                Global.g_JobData.oddData[i].RLeadNo4 = 0;
                Global.g_JobData.oddData[i].RLeadLeng4 = 0;
                Global.g_JobData.oddData[i].RLeadWid4 = 0;
                Global.g_JobData.oddData[i].RLeadPitch4 = 0;
                Global.g_JobData.oddData[i].RLeadFootLeng4 = 0;
                Global.g_JobData.oddData[i].ULeadGroups = 0;
                Global.g_JobData.oddData[i].ULeadNo1 = 0;
                Global.g_JobData.oddData[i].ULeadLeng1 = 0;
                Global.g_JobData.oddData[i].ULeadWid1 = 0;
                Global.g_JobData.oddData[i].ULeadPitch1 = 0;
                Global.g_JobData.oddData[i].ULeadFootLeng1 = 0;
                Global.g_JobData.oddData[i].UGroupPitch1_2 = 0;
                Global.g_JobData.oddData[i].ULeadNo2 = 0;
                Global.g_JobData.oddData[i].ULeadLeng2 = 0;
                Global.g_JobData.oddData[i].ULeadWid2 = 0;
                Global.g_JobData.oddData[i].ULeadPitch2 = 0;
                Global.g_JobData.oddData[i].ULeadFootLeng2 = 0;
                Global.g_JobData.oddData[i].UGroupPitch2_3 = 0;
                Global.g_JobData.oddData[i].ULeadNo3 = 0;
                Global.g_JobData.oddData[i].ULeadLeng3 = 0;
                Global.g_JobData.oddData[i].ULeadWid3 = 0;
                Global.g_JobData.oddData[i].ULeadPitch3 = 0;
                Global.g_JobData.oddData[i].ULeadFootLeng3 = 0;
                Global.g_JobData.oddData[i].UGroupPitch3_4 = 0;
                Global.g_JobData.oddData[i].ULeadNo4 = 0;
                Global.g_JobData.oddData[i].ULeadLeng4 = 0;
                Global.g_JobData.oddData[i].ULeadWid4 = 0;
                Global.g_JobData.oddData[i].ULeadPitch4 = 0;
                Global.g_JobData.oddData[i].ULeadFootLeng4 = 0;
                Global.g_JobData.oddData[i].DLeadGroups = 0;
                Global.g_JobData.oddData[i].DLeadNo1 = 0;
                Global.g_JobData.oddData[i].DLeadLeng1 = 0;
                Global.g_JobData.oddData[i].DLeadWid1 = 0;
                Global.g_JobData.oddData[i].DLeadPitch1 = 0;
                Global.g_JobData.oddData[i].DLeadFootLeng1 = 0;
                Global.g_JobData.oddData[i].DGroupPitch1_2 = 0;
                Global.g_JobData.oddData[i].DLeadNo2 = 0;
                Global.g_JobData.oddData[i].DLeadLeng2 = 0;
                Global.g_JobData.oddData[i].DLeadWid2 = 0;
                Global.g_JobData.oddData[i].DLeadPitch2 = 0;
                Global.g_JobData.oddData[i].DLeadFootLeng2 = 0;
                Global.g_JobData.oddData[i].DGroupPitch2_3 = 0;
                Global.g_JobData.oddData[i].DLeadNo3 = 0;
                Global.g_JobData.oddData[i].DLeadLeng3 = 0;
                Global.g_JobData.oddData[i].DLeadWid3 = 0;
                Global.g_JobData.oddData[i].DLeadPitch3 = 0;
                Global.g_JobData.oddData[i].DLeadFootLeng3 = 0;
                Global.g_JobData.oddData[i].DGroupPitch3_4 = 0;
                Global.g_JobData.oddData[i].DLeadNo4 = 0;
                Global.g_JobData.oddData[i].DLeadLeng4 = 0;
                Global.g_JobData.oddData[i].DLeadWid4 = 0;
                Global.g_JobData.oddData[i].DLeadPitch4 = 0;
                Global.g_JobData.oddData[i].DLeadFootLeng4 = 0;
                Global.g_JobData.oddData[i].Polarity = string.Empty;
                Global.g_JobData.oddData[i].LightDown = 0;
                Global.g_JobData.oddData[i].LightSide = 0;
                Global.g_JobData.oddData[i].XY_Speed = string.Empty;
                Global.g_JobData.oddData[i].Z_Speed = string.Empty;
                Global.g_JobData.oddData[i].Z_Force = 0;
                Global.g_JobData.oddData[i].FeederType = string.Empty;
                Global.g_JobData.oddData[i].ReelType = string.Empty;
                Global.g_JobData.oddData[i].PushCount = 0;
                Global.g_JobData.oddData[i].Image = string.Empty;
                Global.g_JobData.oddData[i].Training = false;
                Global.g_JobData.oddData[i].CameraType = string.Empty;
                Global.g_JobData.oddData[i].VisionOption = 0;
                Global.g_JobData.oddData[i].LSTolerance = 0;
                Global.g_JobData.oddData[i].Deleted = string.Empty;
                Global.g_JobData.oddData[i].CameraBracket = string.Empty;
                Global.g_JobData.oddData[i].BlowTime = 0;
                Global.g_JobData.oddData[i].PickTime = 0;
                Global.g_JobData.oddData[i].PlaceTime = 0;
                Global.g_JobData.oddData[i].SizeTolerance = 0;
                Global.g_JobData.oddData[i].SUBSECTION_KEY = string.Empty;
                Global.g_JobData.oddData[i].AutoTeach = false;
                Global.g_JobData.oddData[i].AutoTeachOffsetX = 0;
                Global.g_JobData.oddData[i].AutoTeachOffsetY = 0;
                Global.g_JobData.oddData[i].HoleSize = 0;
            }
        }

        /// <summary>
        /// Resets 50 stickData slots: StickID becomes string.Empty and the lane count, pitch, width
        /// and reference offsets become 0.
        /// </summary>
        public void ClearStickData()
        {
            for (int i = 0; i < 50; i++)
            {
                Global.g_JobData.stickData[i].Index = 0;
                Global.g_JobData.stickData[i].StickID = string.Empty;
                Global.g_JobData.stickData[i].LaneNo = 0;
                Global.g_JobData.stickData[i].LanePitch = 0;
                Global.g_JobData.stickData[i].Width = 0;
                Global.g_JobData.stickData[i].RefOffsetX = 0;
                Global.g_JobData.stickData[i].RefOffsetY = 0;
            }
        }

        /// <summary>
        /// Resets 50 trayData slots. Station and PickNozzleType are strings cleared to
        /// string.Empty; the rest become 0 or false.
        /// </summary>
        public void ClearTrayData()
        {
            for (int i = 0; i < 50; i++)
            {
                Global.g_JobData.trayData[i].Index = 0;
                Global.g_JobData.trayData[i].TrayID = string.Empty;
                Global.g_JobData.trayData[i].ColumnNo = 0;
                Global.g_JobData.trayData[i].RowNo = 0;
                Global.g_JobData.trayData[i].ColumnPitch = 0;
                Global.g_JobData.trayData[i].RowPitch = 0;
                Global.g_JobData.trayData[i].TrayThickness = 0;
                Global.g_JobData.trayData[i].Station = string.Empty;
                Global.g_JobData.trayData[i].RefOffsetX = 0;
                Global.g_JobData.trayData[i].RefOffsetY = 0;
                // MTXNo, MTYNo and their offsets are cleared separately from the CurX and CurY
                // members at the end of the slot.
                Global.g_JobData.trayData[i].MTXNo = 0;
                Global.g_JobData.trayData[i].MTYNo = 0;
                Global.g_JobData.trayData[i].MTXOffset = 0;
                Global.g_JobData.trayData[i].MTYOffset = 0;
                Global.g_JobData.trayData[i].Y_Speed = 0;
                Global.g_JobData.trayData[i].S_Speed = 0;
                Global.g_JobData.trayData[i].FlipChip = false;
                Global.g_JobData.trayData[i].PickNozzleType = string.Empty;
                // CurX and CurY both return to 0, so a cleared tray slot reports a current
                // position of (0, 0).
                Global.g_JobData.trayData[i].CurX = 0;
                Global.g_JobData.trayData[i].CurY = 0;
            }
        }

        /// <summary>
        /// Resets 50 patternData slots. Instead of lead or ball members, this record has CenterX,
        /// CenterY, Angle, Psize and PatternValue, which correspond to the Pattern members of
        /// pickData.
        /// </summary>
        public void ClearPatternData()
        {
            for (int i = 0; i < 50; i++)
            {
                Global.g_JobData.patternData[i].Index = 0;
                Global.g_JobData.patternData[i].DBNo = string.Empty;
                Global.g_JobData.patternData[i].PackageName = string.Empty;
                Global.g_JobData.patternData[i].PackageType = string.Empty;
                Global.g_JobData.patternData[i].Comment = string.Empty;
                Global.g_JobData.patternData[i].LeadType = string.Empty;
                Global.g_JobData.patternData[i].CLength = 0;
                Global.g_JobData.patternData[i].Width = 0;
                Global.g_JobData.patternData[i].Height = 0;
                Global.g_JobData.patternData[i].NozzleID = string.Empty;
                Global.g_JobData.patternData[i].Polarity = string.Empty;
                Global.g_JobData.patternData[i].LightDown = 0;
                Global.g_JobData.patternData[i].LightSide = 0;
                Global.g_JobData.patternData[i].XY_Speed = string.Empty;
                Global.g_JobData.patternData[i].Z_Speed = string.Empty;
                Global.g_JobData.patternData[i].Z_Force = 0;
                Global.g_JobData.patternData[i].FeederType = string.Empty;
                Global.g_JobData.patternData[i].ReelType = string.Empty;
                Global.g_JobData.patternData[i].PushCount = 0;
                Global.g_JobData.patternData[i].Image = string.Empty;
                Global.g_JobData.patternData[i].Training = false;
                Global.g_JobData.patternData[i].CameraType = string.Empty;
                Global.g_JobData.patternData[i].VisionOption = 0;
                Global.g_JobData.patternData[i].LSTolerance = 0;
                Global.g_JobData.patternData[i].Deleted = string.Empty;
                Global.g_JobData.patternData[i].CameraBracket = string.Empty;
                Global.g_JobData.patternData[i].BlowTime = 0;
                Global.g_JobData.patternData[i].PickTime = 0;
                Global.g_JobData.patternData[i].PlaceTime = 0;
                Global.g_JobData.patternData[i].SizeTolerance = 0;
                // The center, angle and size go to 0 here, as pickData.Pattern's fCenter, fAngle
                // and nPSize do in ClearPickData.
                Global.g_JobData.patternData[i].CenterX = 0;
                Global.g_JobData.patternData[i].CenterY = 0;
                Global.g_JobData.patternData[i].Angle = 0;
                Global.g_JobData.patternData[i].Psize = 0;
                Global.g_JobData.patternData[i].SUBSECTION_KEY = string.Empty;
                Global.g_JobData.patternData[i].AutoTeach = false;
                Global.g_JobData.patternData[i].AutoTeachOffsetX = 0;
                Global.g_JobData.patternData[i].AutoTeachOffsetY = 0;
                Global.g_JobData.patternData[i].HoleSize = 0;
                // PatternValue becomes string.Empty, the last member cleared in each pattern slot.
                Global.g_JobData.patternData[i].PatternValue = string.Empty;
            }
        }

        /// <summary>
        /// Clears the whole job by calling each section method once, in order. Each method writes
        /// only its own section of g_JobData, so the order does not change the end result. If one
        /// throws, for example on an array shorter than its loop bound, the sections after it keep
        /// their old data.
        /// </summary>
        public void ClearJobData()
        {
            // Options and the job note hold no arrays. Both run before ClearPCBData's
            // 188,813-iteration pass, so these two steps complete even if a later array proves too
            // short.
            ClearOptionData();
            ClearJobNoteData();
            ClearPCBData();
            // ClearPickData reads Global.g_IsReferencePoint when it runs. Set that flag before
            // calling ClearJobData if the pick slots should start at Z 0 instead of 25.
            ClearPickData();
            ClearPlaceData();
            ClearMarkData();
            ClearParameterData();
            ClearPartData();
            // ClearDBInfoData zeroes the dbinfo counters before the eight 50-slot arrays that
            // follow are cleared. Because it only writes and never reads those arrays, it could
            // run at any point in this sequence.
            ClearDBInfoData();
            ClearCCSData();
            ClearSCSData();
            ClearBGAData();
            ClearCNNData();
            ClearODDData();
            ClearStickData();
            ClearTrayData();
            // ClearPatternData is the last call. Once it returns, every section listed above has
            // been rewritten to its default state.
            ClearPatternData();
        }
    }
}
