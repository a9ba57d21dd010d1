namespace NorteVel
{
    /// <summary>
    /// A mark position: offset from the origin, the MarkData number it uses and its inspection
    /// method. offset is created here, so it is never null.
    /// </summary>
    public class OffSetMark
    {
        public fPosXY offset;
        public int MarkNo;
        public int InsMethod;

        public OffSetMark()
        {
            this.offset = new fPosXY();
        }
    };

    /// <summary>
    /// Placement position (x, y, rotation) and whether it is placed (exe 1) or skipped (0).
    /// </summary>
    public class PositionInfo
    {
        public fPosXYR Org;
        public int exe = 1;

        public PositionInfo()
        {
            this.Org = new fPosXYR();
        }
    };

    /// <summary>
    /// TRAYFEEDER line of a .clm file.
    /// </summary>
    class ClmTrayFeeder
    {
        public int machineNo;
        public int tfID;
        public int trayNo;
        public string compID = string.Empty;
        public int status;
    }

    /// <summary>
    /// Production counts, one slot per lane.
    /// </summary>
    class ProdState
    {
        public int[] CurrentOutputCount = new int[2];
        public int[] BadBlockCount = new int[2];
        public int[] BadBlockCountSum = new int[2];
        public int[] ProducedBlock = new int[2];
        public int[] CurrentStepCount = new int[2];
    }

    /// <summary>
    /// Production plan of the loaded job.
    /// </summary>
    class ProdSetting
    {
        public int PlannedCount;
        public int UsedBlockCount;
        public int TotalFrontStep;
        public int TotalStepNo;
    }
}
