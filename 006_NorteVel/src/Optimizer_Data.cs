/*
 * Holds the records read from the Clm job and converts the shared Global.g_ClmJobData into the
 * pick, place and board tables of Global.g_JobData. DataConvert runs a full rebuild: it calls
 * ClearJob.ClearJobData, then fills board, block and mark data. It then builds pick rows either
 * per component or per feeder, and place rows either per location or per sequence step.
 * ConvertOptimizerPickData and ConvertOptimizerPlaceData rebuild only the pick or only the place
 * table. The pick version first snapshots the current pick rows into arBackupData, so tray names,
 * X/Y positions and grouping carry into the new rows. All three methods write into existing slots
 * of the global job, so they change state shared with the rest of the program.
 */
using System;
using System.Windows.Forms;
namespace NorteVel
{
    /// <summary>
    /// One placement location from the Clm job. Sequence steps find it by locNo, and its pos,
    /// blockNo, exe, locName and partName are copied into placeData rows.
    /// </summary>
    class ClmLocation
    {
        public int      pcbID;
        public int      locNo;
        public fPosXYR  pos;
        public int      blockNo;
        public string   locName;
        public int      exe;
        public string   partName;
        public int      preMachineNo;
        /// <summary>
        /// Gives pos and both strings non-null values, so a location that is never filled still
        /// yields an empty LocID and Name rather than null.
        /// </summary>
        public ClmLocation()
        {
            pos = new fPosXYR();
            locName     = string.Empty;
            partName    = string.Empty;
        }
    }

    /// <summary>
    /// Nozzle record. The place conversions look it up by holeNo, matching a sequence step's
    /// holeID, and store nzTypeID minus one as the row's NozzleType.
    /// </summary>
    class ClmNozzleArg
    {
        public int machineNo;
        public int ancNo;
        public int holeNo;
        public int status;
        public int nzTypeID;
        public ClmNozzleArg()
        {
        }
    }

    /// <summary>
    /// Feeder lane record. compID is compared with ClmComponent.partName, not with a numeric id, to
    /// pair the lane with a component, and laneNo becomes the pick row's FeederNo.
    /// </summary>
    class ClmFeederArg
    {
        public int machineNo;
        public int side;
        public int laneNo;
        public int status;
        public string compID;
        public ClmFeederArg()
        {
            compID = string.Empty;
        }
    }

    /// <summary>
    /// One step of the machine sequence. locNo selects the location, and the one-based cycleNo
    /// becomes the zero-based Step. pickUpNo becomes FeedIndex, and holeID is both the row's
    /// NozzleNo and the key into the nozzle list.
    /// </summary>
    class ClmSequence
    {
        public int pcbID;
        public int machineNo;
        public int headSide;
        public int cycleNo;
        public int headNo;
        public int locNo;
        public int cameraID;
        public int ancID;
        public int holeID;
        public int feederType;
        public int feederID;
        public int pickUpSide;
        public int pickUpNo;
        public int pickUpOrder;
        public int mountOrder;
        public ClmSequence()
        {
        }
    }

    /// <summary>
    /// Snapshot of the pick-row fields that the Clm data does not carry. BackUpPick fills it, and
    /// the Search helpers read it back by part name.
    /// </summary>
    class BackUpPickData
    {
        public float X;
        public float Y;
        public float Z;
        
        public string PartName;
        public string PackageName;

        public string Group;
        public string SubGroup;
        public string PackType;
        public string TrayName;

        public BackUpPickData()
        {
            PartName    = string.Empty;
            PackageName = string.Empty;

            Group       = string.Empty;
            SubGroup    = string.Empty;
            PackType    = string.Empty;
            TrayName    = string.Empty;
        }
    }

    class ClmDataConvert
    {
        /// <summary>
        /// Snapshot of the job's pick rows taken by BackUpPick. It is cleared at the start of each
        /// ConvertOptimizerPickData call, so it reflects the pick table as it stood just before
        /// that call.
        /// </summary>
        System.Collections.ArrayList arBackupData = new System.Collections.ArrayList();

        public ClmDataConvert()
        {
        }

        /// <summary>
        /// Appends the first options.PickNo rows of Global.g_JobData.pickData to arBackupData,
        /// keeping name, package, grouping, tray name and X/Y. It does not clear the list, so the
        /// caller must. It must also run before PickNo or pickData are overwritten, since it reads
        /// both.
        /// </summary>
        private void BackUpPick()
        {
            for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
            {
                PickData pd = Global.g_JobData.pickData[i];

                BackUpPickData tmpData  = new BackUpPickData();
                tmpData.PartName        = pd.Name;
                tmpData.PackageName     = pd.PackageName;
                tmpData.Group           = pd.Group;
                tmpData.SubGroup        = pd.SubGroup;
                tmpData.PackType        = pd.PackType;
                tmpData.TrayName        = pd.TrayName;
                tmpData.X               = pd.Pos.x;
                tmpData.Y               = pd.Pos.y;
                arBackupData.Add(tmpData);
            }
        }

        /// <summary>
        /// Returns the matching part's tray name, or an empty string when no entry matches. The
        /// loop does not stop at a match, so with duplicate part names the last entry wins, whereas
        /// SearchType and SearchPosition take the first.
        /// </summary>
        private string SearchTrayName(string partName)
        {
            string retVal = string.Empty;
            for(int i = 0; i < arBackupData.Count; i++)
            {
                BackUpPickData pd = (BackUpPickData)arBackupData[i];
                if (pd.PartName == partName)
                {
                    retVal = pd.TrayName;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Copies group, subgroup and package type from the first backup entry whose part name
        /// matches. When nothing matches, the ref arguments keep whatever values the caller passed
        /// in.
        /// </summary>
        private void SearchType(string part, ref string group, ref string sub, ref string type)
        {
            for (int i = 0; i < arBackupData.Count; i++)
            {
                BackUpPickData pd = (BackUpPickData)arBackupData[i];
                if (pd.PartName == part)
                {
                    group = pd.Group;
                    sub = pd.SubGroup;
                    type = pd.PackType;
                    return;
                }
            }
        }

        /// <summary>
        /// Both outputs are reset to 0 first, so a part with no backup entry yields (0, 0);
        /// otherwise the first match's X/Y is returned.
        /// </summary>
        private void SearchPosition(string part, ref float x, ref float y)
        {
            x = 0.0f;
            y = 0.0f;
            for (int i = 0; i < arBackupData.Count; i++)
            {
                BackUpPickData pd = (BackUpPickData)arBackupData[i];
                if (pd.PartName == part)
                {
                    x = pd.X;
                    y = pd.Y;
                    return;
                }
            }
        }

       
        /// <summary>
        /// Rebuilds only the pick table from the feeder list, merging in data kept from the
        /// previous table. For each feeder in arFeed order, every component whose partName equals
        /// the feeder's compID produces one row, so row order follows feeder order. idx advances
        /// once per matching feeder/component pair.
        /// </summary>
        public void ConvertOptimizerPickData()
        {
            // The clear and snapshot come before PickNo is reassigned below, because BackUpPick
            // reads PickNo. Swapping them would back up the wrong number of rows.
            arBackupData.Clear();

            BackUpPick();

            ClimberJobData climberJob = Global.g_ClmJobData;
            JobData job = Global.g_JobData;

            // PickNo becomes the feeder count; it equals the number of rows written only when each
            // feeder matches exactly one component.
            Global.g_JobData.options.PickNo = climberJob.arFeed.Count;

            int idx = 0;
            // group, sub and type live outside the loop. When SearchType finds no match, a row
            // receives the values left from the previous matched part, or empty strings if it is
            // the first.
            string group = string.Empty;
            string sub = string.Empty;
            string type = string.Empty;
            float x = 0.0f;
            float y = 0.0f;
            for (int i = 0; i < climberJob.arFeed.Count; i++)
            {
                ClmFeederArg fd = (ClmFeederArg)climberJob.arFeed[i];
                for (int j = 0; j < climberJob.arComp.Count; j++)
                {
                    ClmComponent comp = (ClmComponent)climberJob.arComp[j];
                    if (fd.compID == comp.partName)
                    {
                        job.pickData[idx].Index                 = idx;
                        job.pickData[idx].Name                  = comp.partName;
                        job.pickData[idx].PackageName           = comp.packageName;

                        SearchType(comp.partName, ref group, ref sub, ref type);
                        job.pickData[idx].Group                 = group;
                        job.pickData[idx].SubGroup              = sub;
                        job.pickData[idx].PackType              = type;
                        job.pickData[idx].FeederNo              = fd.laneNo;
                        job.pickData[idx].NextFeed              = 0;
                        job.pickData[idx].Use                   = comp.use;
                        // The Clm feederID is mapped to this program's type index, which then
                        // selects the Define.FeederType entry; ClmConvertFeederType holds the
                        // mapping.
                        job.pickData[idx].Type                  = ClmConvertFeederType(comp.feederID);
                        job.pickData[idx].FeederType            = Define.FeederType[job.pickData[idx].Type];
                        job.pickData[idx].ReelType              = comp.reelType;
                        job.pickData[idx].CameraType            = 0;
                        job.pickData[idx].XYSpeed               = comp.xySpeedLv;
                        job.pickData[idx].ZSpeed                = comp.zSpeedLv;
                        job.pickData[idx].RSpeed                = comp.rSpeedLv;
                        // Pick X/Y come from the old table's backup, giving (0, 0) for a part that
                        // was not there before. Only the rotation comes from the component.
                        SearchPosition(comp.partName, ref x, ref y);
                        job.pickData[idx].Pos.x                 = x;
                        job.pickData[idx].Pos.y                 = y;
                        job.pickData[idx].Pos.r                 = comp.supplyR;
                        // feederType 1 marks a tray component. Only tray rows get their old tray
                        // name back; all others get an empty name.
                        job.pickData[idx].TrayUse               = comp.feederType.Equals(1) ? true : false;
                        if(comp.feederType == 1)
                        {
                            job.pickData[idx].TrayName          = SearchTrayName(comp.partName);
                        }
                        else
                        {
                            job.pickData[idx].TrayName = string.Empty;
                        }

                        idx++;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds only the place table from the sequence list. Each step in arSeq is joined to
        /// every location with the same locNo, in sequence order, and idx advances per match.
        /// PlaceNo is set to the step count.
        /// </summary>
        public void ConvertOptimizerPlaceData()
        {
            ClimberJobData climberJob = Global.g_ClmJobData;
            JobData job = Global.g_JobData;
            job.options.PlaceNo = climberJob.arSeq.Count;

            int idx = 0;
            for (int i = 0; i < climberJob.arSeq.Count; i++)
            {
                ClmSequence seq = (ClmSequence)climberJob.arSeq[i];

                for (int j = 0; j < climberJob.arLocation.Count; j++)
                {
                    ClmLocation loc = (ClmLocation)climberJob.arLocation[j];
                    if (seq.locNo == loc.locNo)
                    {
                        job.placeData[idx].Index        = idx;
                        job.placeData[idx].LocID        = loc.locName;
                        // cycleNo is one-based; for example, cycleNo 3 gives Step 2.
                        job.placeData[idx].Step         = (seq.cycleNo - 1);
                        job.placeData[idx].Pos.Org.x    = loc.pos.x;
                        job.placeData[idx].Pos.Org.y    = loc.pos.y;
                        job.placeData[idx].Pos.Org.r    = loc.pos.r;
                        job.placeData[idx].Pos.exe      = loc.exe;
                        // FeedIndex links this place row to a pick through the step's pickUpNo.
                        job.placeData[idx].FeedIndex    = seq.pickUpNo;
                        job.placeData[idx].Block        = loc.blockNo;
                        job.placeData[idx].Head         = seq.headNo;
                        job.placeData[idx].NozzleNo     = seq.holeID;
                        // Pick and place order are fixed at 1 for every row; the step's
                        // pickUpOrder and mountOrder are not copied.
                        job.placeData[idx].PickOrder    = 1;
                        job.placeData[idx].PlaceOrder   = 1;
                        job.placeData[idx].CamNo        = seq.cameraID;
                        job.placeData[idx].Head         = seq.headNo;
                        job.placeData[idx].Name         = loc.partName;

                        // Takes the first nozzle whose holeNo equals the step's holeID and stores
                        // its nzTypeID as zero-based, so nzTypeID 2 becomes 1. If no nozzle
                        // matches, NozzleType keeps the value the row already had.
                        for(int k = 0; k < climberJob.arNoz.Count; k++)
                        {
                            ClmNozzleArg noz = (ClmNozzleArg)climberJob.arNoz[k];
                            if (seq.holeID == noz.holeNo)
                            {
                                job.placeData[idx].NozzleType = (noz.nzTypeID - 1);
                                break;
                            }
                        }
                        idx++;
                    }
                }
            }
        }

  
        /// <summary>
        /// Full conversion of the Clm job into Global.g_JobData. It clears the job, copies board
        /// geometry, blocks and fiducials, then builds pick rows and place rows. Each table takes
        /// one of two paths, depending on whether feeder data and sequence data exist.
        /// </summary>
        public void DataConvert()
        {
            ClimberJobData  climberJob  = Global.g_ClmJobData;
            ClearJob        cj          = new ClearJob();

            // Clearing runs before any field is written, so nothing it resets can overwrite the
            // values set below.
            cj.ClearJobData();

            JobData job = Global.g_JobData;
        
            // Only the first board is used. arBoard must hold at least one entry, or the ArrayList
            // indexer throws ArgumentOutOfRangeException.
            ClmBoard board                                  = (ClmBoard)climberJob.arBoard[0];
            job.pcbData.Name                                = board.boardName;
            job.pcbData.CrossMode[0]                        = board.dualMode;

            job.pcbData.PCBOrg.x                            = board.org.x;
            job.pcbData.PCBOrg.y                            = board.org.y;
            job.pcbData.Width                               = board.size.x;
            job.pcbData.Length                              = board.size.y;
            job.pcbData.MaxPartHeight                       = board.minHeight;
            // Defaults for a single unblocked board. The block fields reset here are overwritten
            // below when arrays exist.
            job.pcbData.PickRetry                           = 3;
            job.pcbData.BlkColNo                            = 1;
            job.pcbData.BlkRowNo                            = 0;

            job.pcbData.BlkPitch.x                          = 0.0f;
            job.pcbData.BlkPitch.y                          = 0.0f;
            job.pcbData.BlkRun                              = 0;
            job.pcbData.NoBlock                             = 0;
            job.pcbData.FixMethod                           = 0;
            job.pcbData.OffsetUse                           = 0;

            // Blocks come from arArray. With 4 arrays the result is NoBlock 4, BlockNo 4, BlkColNo
            // 4, BlkRowNo 1 and Shape 1, which is one row of four. With none it is NoBlock 0,
            // BlockNo 1 (the board counts as one block), BlkColNo 1 and BlkRowNo 0.
            job.pcbData.NoBlock                             = climberJob.arArray.Count;
            job.options.BlockNo                             = climberJob.arArray.Count.Equals(0) ? 1 : climberJob.arArray.Count;
            if (job.pcbData.NoBlock != 0)
            {
                job.pcbData.BlkColNo                        = job.pcbData.NoBlock;
                job.pcbData.BlkRowNo                        = 1;
                job.pcbData.Shape                           = 1;
            }

            // Each array's offset becomes the origin of the block at the same index, and every
            // block is enabled with exe 1.
            for(int i = 0; i < climberJob.arArray.Count; i++)
            {
                ClmArray array                              = (ClmArray)climberJob.arArray[i];
                job.pcbData.BlkInfo[i].Index                = i;
                job.pcbData.BlkInfo[i].Org.x                = array.offset.x;
                job.pcbData.BlkInfo[i].Org.y                = array.offset.y;
                job.pcbData.BlkInfo[i].Org.r                = array.offset.r;
                job.pcbData.BlkInfo[i].exe                  = 1;
            }

            // Each fiducial's position fills MarkInfo at the same index. fidType 0 sets OffsetUse
            // to 1 and fidType 1 sets it to 2; other types leave it unchanged. The last fiducial
            // of type 0 or 1 therefore decides, so types [0, 1] end as 2, and with no fiducials it
            // stays 0.
            for(int i = 0; i < climberJob.arFid.Count; i++)
            {
                if (climberJob.arFid.Count == 0) break;

                ClmFiducial fid = (ClmFiducial)climberJob.arFid[i];
                if (fid.fidType == 0)
                {
                    job.pcbData.OffsetUse               = 1;
                }
                else if (fid.fidType == 1)
                {
                    job.pcbData.OffsetUse               = 2;
                }
                job.pcbData.MarkInfo[i].offset.x        = fid.pos.x;
                job.pcbData.MarkInfo[i].offset.y        = fid.pos.y;
                job.pcbData.MarkInfo[i].MarkNo          = 0;
            }
            job.options.MarkNo = 0;
          
            // Without feeder data, one pick row is made per component in arComp order, and PickNo
            // is the component count.
            if(climberJob.arFeed.Count == 0)
            {
                for (int i = 0; i < climberJob.arComp.Count; i++)
                {
                    ClmComponent comp                               = (ClmComponent)climberJob.arComp[i];
                    // These locals are fresh for each component. A failed GetPartType lookup
                    // therefore leaves the row's Group, SubGroup and PackType unchanged instead of
                    // carrying over another component's values.
                    string group = string.Empty;
                    string sub = string.Empty;
                    string type = string.Empty;

                    job.pickData[i].Index                           = i;
                    if (Global.g_DB.GetPartType(comp.partName, comp.packageName, ref group, ref sub, ref type))
                    {
                        job.pickData[i].Group                       = group;
                        job.pickData[i].SubGroup                    = sub;
                        job.pickData[i].PackType                    = type;
                    }
                    job.pickData[i].Name                            = comp.partName;
                    job.pickData[i].PackageName                     = comp.packageName;
                    // nozzleTypeNo is one-based, while the stored NozzleID is zero-based.
                    job.pickData[i].NozzleID                        = comp.nozzleTypeNo - 1;
                    job.pickData[i].FeederNo                        = 0;
                    job.pickData[i].NextFeed                        = 0;

                    // Tray components get type index 10 directly, a value ClmConvertFeederType
                    // never returns. Other components are mapped from feederID, and either way the
                    // index selects Define.FeederType.
                    if (comp.feederType == 1)
                    {
                        //Tray Feeeder
                        job.pickData[i].Type = 10;                                         //TrayFeeder 
                    }
                    else
                    {
                        job.pickData[i].Type                        = ClmConvertFeederType(comp.feederID);
                    }
                    job.pickData[i].FeederType                      = Define.FeederType[job.pickData[i].Type];
                    job.pickData[i].ReelType                        = comp.reelType;
                    job.pickData[i].CameraType                      = 0;
                    job.pickData[i].XYSpeed                         = comp.xySpeedLv;
                    job.pickData[i].ZSpeed                          = comp.zSpeedLv;
                    job.pickData[i].RSpeed                          = comp.rSpeedLv;
                    job.pickData[i].SimulPick                       = comp.simulPickup;
                    job.pickData[i].Use                             = comp.use;
                    job.pickData[i].FTray.WastePos                  = comp.wastePos;
                    job.pickData[i].CompLength                      = comp.size.X;
                    job.pickData[i].CompWidth                       = comp.size.Y;
                    job.pickData[i].CompHeight                      = comp.size.Z;

                    job.pickData[i].Pos.r                           = comp.supplyR;
                    // The cast truncates toward zero, so a pickupDelay of 2.9 becomes 2.
                    job.pickData[i].PickTime                        = (int)comp.pickupDelay;
                    // Tray name and TrayUse are cleared even for type-10 tray rows; only
                    // ConvertOptimizerPickData restores tray names.
                    job.pickData[i].TrayName                        = string.Empty;
                    job.pickData[i].TrayUse                         = false;
                }
                job.options.PickNo                                  = climberJob.arComp.Count;
            }
            else
            {
                // With feeder data, rows use the same feeder-then-component pairing as
                // ConvertOptimizerPickData, but grouping comes from the database and pick X/Y are
                // not written. group, sub and type persist across iterations and are written to
                // the row whether or not GetPartType succeeds.
                int idx = 0;
                string group  = string.Empty;
                string sub    = string.Empty;
                string type   = string.Empty;

                for (int i = 0; i < climberJob.arFeed.Count; i++)
                {
                    ClmFeederArg fd = (ClmFeederArg)climberJob.arFeed[i];
                    for(int j = 0; j < climberJob.arComp.Count; j++)
                    {
                        ClmComponent comp = (ClmComponent)climberJob.arComp[j];
                        if(fd.compID == comp.partName)
                        {
                            job.pickData[idx].Index             = idx;
                            job.pickData[idx].Name              = comp.partName;
                            job.pickData[idx].PackageName       = comp.packageName;
                            if (Global.g_DB.GetPartType(comp.partName, comp.packageName, ref group, ref sub, ref type))
                            {
                                job.pickData[idx].Group         = group;
                                job.pickData[idx].SubGroup      = sub;
                                job.pickData[idx].PackType      = type;
                            }
                            job.pickData[idx].Group             = group;
                            job.pickData[idx].SubGroup          = sub;
                            job.pickData[idx].PackType          = type;
                            job.pickData[idx].FeederNo          = fd.laneNo;
                            job.pickData[idx].NextFeed          = 0;
                            job.pickData[idx].Use               = comp.use;

                            job.pickData[idx].Type              = ClmConvertFeederType(comp.feederID);
                            job.pickData[idx].FeederType        = Define.FeederType[ClmConvertFeederType(comp.feederID)];
                            job.pickData[idx].ReelType          = comp.reelType;
                            job.pickData[idx].CameraType        = 0;
                            job.pickData[idx].XYSpeed           = comp.xySpeedLv;
                            job.pickData[idx].ZSpeed            = comp.zSpeedLv;
                            job.pickData[idx].RSpeed            = comp.rSpeedLv;
                            job.pickData[idx].Pos.r             = comp.supplyR;

                            job.pickData[idx].TrayUse           = false;
                            job.pickData[idx].TrayName          = string.Empty;
                            idx++;
                        }
                    }
                }
                job.options.PickNo                              = climberJob.arFeed.Count;
            }

            // Without sequence data, one place row is made per location with fixed defaults:
            // FeedIndex 0, Head 1, NozzleNo 0 and CamNo 1. Step and NozzleType are not written,
            // and PlaceNo is the location count.
            if(climberJob.arSeq.Count == 0)
            {
                for (int i = 0; i < climberJob.arLocation.Count; i++)
                {
                    ClmLocation loc                             = (ClmLocation)climberJob.arLocation[i];
                    job.placeData[i].Index                      = i;
                    job.placeData[i].LocID                      = loc.locName;
                    job.placeData[i].Name                       = loc.partName;
                    job.placeData[i].Pos.Org.x                  = loc.pos.x;
                    job.placeData[i].Pos.Org.y                  = loc.pos.y;
                    job.placeData[i].Pos.Org.r                  = loc.pos.r;
                    job.placeData[i].Block                      = loc.blockNo;
                    job.placeData[i].Pos.exe                    = loc.exe;
                    job.placeData[i].FeedIndex                  = 0;
                    job.placeData[i].Head                       = 1;
                    job.placeData[i].NozzleNo                   = 0;
                    job.placeData[i].PickOrder                  = 1;
                    job.placeData[i].PlaceOrder                 = 1;
                    job.placeData[i].CamNo                      = 1;
                    job.placeData[i].Name                       = loc.partName;
                }
                job.options.PlaceNo                             = climberJob.arLocation.Count;
            }
            else
            {
                // With sequence data, place rows are built the same way as in
                // ConvertOptimizerPlaceData, including the one-based to zero-based Step and
                // nozzle-type conversions.
                int idx = 0;
                for (int i = 0; i < climberJob.arSeq.Count; i++)
                {
                    ClmSequence seq                             = (ClmSequence)climberJob.arSeq[i];

                    for (int j = 0; j < climberJob.arLocation.Count; j++)
                    {
                        ClmLocation loc                         = (ClmLocation)climberJob.arLocation[j];
                        if(seq.locNo == loc.locNo)
                        {
                            job.placeData[idx].Index            = idx;
                            job.placeData[idx].LocID            = loc.locName;
                            job.placeData[idx].Step             = (seq.cycleNo - 1);
                            job.placeData[idx].Pos.Org.x        = loc.pos.x;
                            job.placeData[idx].Pos.Org.y        = loc.pos.y;
                            job.placeData[idx].Pos.Org.r        = loc.pos.r;
                            job.placeData[idx].Pos.exe          = loc.exe;
                            job.placeData[idx].FeedIndex        = seq.pickUpNo;
                            job.placeData[idx].Block            = loc.blockNo;
                            job.placeData[idx].Head             = seq.headNo;
                            job.placeData[idx].NozzleNo         = seq.holeID;
                            job.placeData[idx].PickOrder        = 1;
                            job.placeData[idx].PlaceOrder       = 1;
                            job.placeData[idx].CamNo            = seq.cameraID;
                            job.placeData[idx].Head             = seq.headNo;
                            job.placeData[idx].Name             = loc.partName;

                            for (int k = 0; k < climberJob.arNoz.Count; k++)
                            {
                                ClmNozzleArg noz                = (ClmNozzleArg)climberJob.arNoz[k];
                                if (seq.holeID == noz.holeNo)
                                {
                                    job.placeData[idx].NozzleType = (noz.nzTypeID - 1);
                                    break;
                                }
                            }

                            idx++;
                        }
                    }
                }

                job.options.PlaceNo                             = climberJob.arSeq.Count;
            }
        }

        /// <summary>
        /// Maps a Clm feeder id to the type index used by pickData.Type and Define.FeederType. Ids
        /// 1 to 7 map to 0 to 6, and 8, 9, 10, 11, 12 and 13 map to 12, 13, 7, 8, 9 and 11. Ids 14
        /// to 17 keep their value. Any other id, including 0 or a negative value, falls through to
        /// 0, the same result as id 1, and index 10 is never produced.
        /// </summary>
        private int ClmConvertFeederType(int nType)
        {
            if (nType == 1)
            {
                return 0;
            }
            else if (nType == 2)
            {
                return 1;
            }
            else if (nType == 3)
            {
                return 2;
            }
            else if (nType == 4)
            {
                return 3;
            }
            else if (nType == 5)
            {
                return 4;
            }
            else if (nType == 6)
            {
                return 5;
            }
            else if (nType == 7)
            {
                return 6;
            }
            else if (nType == 8)
            {
                return 12;
            }
            else if (nType == 9)
            {
                return 13;
            }
            else if (nType == 10)
            {
                return 7;
            }
            else if (nType == 11)
            {
                return 8;
            }
            else if (nType == 12)
            {
                return 9;
            }
            else if (nType == 13)
            {
                return 11;
            }
            else if (nType == 14)
            {
                return 14;
            }
            else if (nType == 15)
            {
                return 15;
            }
            else if (nType == 16)
            {
                return 16;
            }
            else if (nType == 17)
            {
                return 17;
            }
            return 0;
        }
    }
}
