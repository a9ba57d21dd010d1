/*
 * Holds the in-memory model of one job as plain public-field classes. Construction is their only
 * behaviour. JobData is the root: its constructor builds one Options, JobNote, PCBData,
 * ParameterData and DBInfoData, allocates fixed-length arrays of pick, place, mark, part and
 * package records, and fills every slot with a fresh default object. PCBData, PickData and
 * PlaceData create all of their own array and object members in the same way, so a new JobData can
 * be indexed and written at once without null checks on those members. Many of the flat record
 * classes (PartData, Data, BGAData and others) have no initializers, so their strings start null.
 * The small position classes (fPosXY, fPosXYR, fPosXYZR, iPosXY) and WindowSize are reference
 * types, so one instance shared by two fields shares its values.
 */
using System;
using System.Collections;



namespace NorteVel
{
    /// <summary>
    /// Root aggregate for a whole job. Its constructor does all of the allocation, which makes
    /// creating one expensive: PCBData alone creates 188,512 OffSetMark objects, and the 3500
    /// PlaceData slots each add a PositionInfo and two more OffSetMark.
    /// </summary>
    public class JobData //All Job Data in ONE
    {
        public Options options;
        public PCBData pcbData;
        public JobNote jobNote;

        public PickData[] pickData;
        public PlaceData[] placeData;
        public MarkData[] markData;
        public ParameterData parameterData;
        public PartData[] partData;
        public DBInfoData dbinfoData;

        /// <summary>
        /// ccsData, scsData and cnnData share the Data type but are separate arrays holding
        /// separate instances, so writing into one never changes the others.
        /// </summary>
        public Data[] ccsData;
        public Data[] scsData;
        public BGAData[] bgaData;
        public Data[] cnnData;
        public ODDData[] oddData;
        public StickData[] stickData;
        public TrayData[] trayData;
        public PatternData[] patternData;
        
        public JobData()
        {
            // The single objects are created before the arrays. None of them reads another during
            // construction, so the order of these lines carries no meaning.
            this.options = new Options();
            this.jobNote = new JobNote();
            this.pcbData = new PCBData();
            this.parameterData = new ParameterData();
            this.dbinfoData = new DBInfoData();

            // Capacities are fixed here: 120 pick and part slots, 3500 place slots, 100 mark slots
            // and 50 for each package, stick, tray and pattern array. Nothing in this class grows
            // them, so writing past the end, for example pickData[120], throws
            // IndexOutOfRangeException.
            this.pickData = new PickData[120];
            this.placeData = new PlaceData[3500];
            this.markData = new MarkData[100];            
            this.partData = new PartData[120];
            this.ccsData = new Data[50];
            this.scsData = new Data[50];
            this.bgaData = new BGAData[50];
            this.cnnData = new Data[50];
            this.oddData = new ODDData[50];
            this.stickData = new StickData[50];
            this.trayData = new TrayData[50];
            this.patternData = new PatternData[50];

            // Arrays of a class type start with every element null. Each loop below replaces every
            // element with a default object, so later code can assign pickData[i].Name directly.
            // Each loop bound repeats the literal length used above, so changing a capacity means
            // changing both numbers; otherwise the loop either leaves trailing nulls or throws
            // when it runs past the end.
            for (int i = 0; i < 120; i++)
            {
                this.pickData[i] = new PickData();
            }

            for (int i = 0; i < 3500; i++)
            {
                this.placeData[i] = new PlaceData();
            }

            for (int i = 0; i < 100; i++)
            {
                this.markData[i] = new MarkData();
            }

            for (int i = 0; i < 120; i++)
            {
                this.partData[i] = new PartData();
            }

            for (int i = 0; i < 50; i++)
            {
                this.scsData[i] = new Data();
            }

            for (int i = 0; i < 50; i++)
            {
                this.ccsData[i] = new Data();
            }

            for (int i = 0; i < 50; i++)
            {
                this.bgaData[i] = new BGAData();
            }

            for (int i = 0; i < 50; i++)
            {
                this.cnnData[i] = new Data();
            }

            for (int i = 0; i < 50; i++)
            {
                this.oddData[i] = new ODDData();
            }

            for (int i = 0; i < 50; i++)
            {
                this.stickData[i] = new StickData();
            }

            for (int i = 0; i < 50; i++)
            {
                this.trayData[i] = new TrayData();
            }

            for (int i = 0; i < 50; i++)
            {
                this.patternData[i] = new PatternData();
            }
            
        }
    };

    public class Options //OPTN.DAT
    {
        /// <summary>
        /// All fields are ints that start at 0. Nothing here checks them against the array lengths
        /// allocated in JobData, so a PickNo above 120 is stored as given.
        /// </summary>
        public int NoteItem;
        public int BlockNo;
        public int PickNo;
        public int VoidNo;
        public int PlaceNo;
        public int MarkNo;
        public int VANo;
        public int DiffPWB;
    };

    public class JobNote //NOTE.DAT
    {
        /// <summary>
        /// Fields start at 0 and are stored without range checks, so a fresh note holds Month 0 and
        /// Day 0 rather than a valid calendar date.
        /// </summary>
        public int Year;
        public int Month;
        public int Day;
        public int Date;
        public int Hour;
        public int Min;
        public int Sec;
        public int Type;
        public int Arg1;
        public int Arg2;
        public int Arg3;
        public int Arg4;
        public int Arg5;
    };

    /// <summary>
    /// Board-level settings plus large tables of marks and block origins. Scalars start at 0
    /// (except angle), Name and Desc stay null, and the constructor creates every array and nested
    /// object.
    /// </summary>
    public class PCBData   //PCB.DAT
    {
        //PCB
        public string Name;
        public string Desc;
        public float Width;
        public float Length;
        public float Height;
        public int Shape;
        public int FixMethod;
        public int NoBlock;
        public int BlkRowNo;
        public int BlkColNo;
        public fPosXY BlkPitch;
        public int BlkRun;
        public int OffsetUse;
        public int BadMarkUsage;
        public int PickRetry;
        public float MaxPartHeight;

        //Jag&Tool
        public fPosXY PCBOrg;
        public int TwinJobMode;
        public float WorkPos;
        public int NoSectionPerBlock;
        public int UseBarcode;
        public OffSetMark BcdOrg;
        public int UseZHMD;
        public int ZHMDPosNo;
        public int P_QRate;
        public int GroupFiducialNo;

        //NStep OCR
        public int UseOCR;
        public int OCRNo;

        //NStep mounting angle
        public int angle;
        public int FrontWork;

        //NStep 2Step teaching
        public int bTwoStep;
        public int PWBOriginBasePosition;
        public float MaxPartHeight_M2;
        public fPosXY PWBOrg_M2;
        /// <summary>
        /// Filled with five fresh entries in the constructor, so OffMark_M2[0] through
        /// OffMark_M2[4] are usable immediately.
        /// </summary>
        public OffSetMark[] OffMark_M2;

        /// <summary>
        /// Six two-element int arrays, zero-filled by the constructor. Only indexes 0 and 1 are
        /// valid.
        /// </summary>
        public int[] CrossMode;
        public int[] PickNoCount;
        public int[] PlaceNoCount;
        public int[] PlaceStepCount;
        public int[] UseLane;
        public int[] JobFilePattern;

        public BlockInfo[] BlkInfo;
        /// <summary>
        /// MarkInfo here is an array of OffSetMark, not of the MarkInfo class declared later in
        /// this file. The field and the class share only a name.
        /// </summary>
        public OffSetMark[] MarkInfo;
        public OffSetMark[] BadInfo;

        // Multi Bad Mark System
        public OffSetMark[] MultiBadMark;
        public OffSetMark[] MultiSectionBadMark;
        public OffSetMark[] MultiSectionFidutial;

        //Feeder Group Fidutial
        public OffSetMark[] GroupFidutialMark;

        //HMD
        public ZHMDOrigin[] ZHMDOrg;

        public PCBData()
        {
            this.BlkPitch = new fPosXY();
            this.PCBOrg = new fPosXY();
            this.PWBOrg_M2 = new fPosXY();
            this.OffMark_M2 = new OffSetMark[5];
            for (int i = 0; i < 5; i++) this.OffMark_M2[i] = new OffSetMark();

            // Each fill loop runs to the same literal as its array length: BlkInfo and BadInfo
            // 250, MarkInfo 6. Keep each pair equal when resizing.
            this.BlkInfo = new BlockInfo[250];
            for (int i = 0; i < 250; i++) this.BlkInfo[i] = new BlockInfo();
            this.MarkInfo = new OffSetMark[6];
            this.BadInfo = new OffSetMark[250];
            for (int i = 0; i < 250; i++) this.BadInfo[i] = new OffSetMark();
            for (int i = 0; i < 6; i++) this.MarkInfo[i] = new OffSetMark();

            this.BcdOrg = new OffSetMark();

            this.MultiBadMark = new OffSetMark[250];
            for (int i = 0; i < 250; i++) this.MultiBadMark[i] = new OffSetMark();
            // These two tables dominate construction cost: 62,500 and 125,000 OffSetMark objects
            // are created eagerly for every PCBData, whatever counts the board later stores.
            // Adding OffMark_M2 (5), MarkInfo (6), BadInfo (250), BcdOrg (1), MultiBadMark (250)
            // and GroupFidutialMark (500) gives 188,512 OffSetMark allocations per board.
            this.MultiSectionBadMark = new OffSetMark[62500];
            for (int i = 0; i < 62500; i++) this.MultiSectionBadMark[i] = new OffSetMark();
            this.MultiSectionFidutial = new OffSetMark[125000];
            for (int i = 0; i < 125000; i++) this.MultiSectionFidutial[i] = new OffSetMark();

            this.GroupFidutialMark = new OffSetMark[500];
            for (int i = 0; i < 500; i++) this.GroupFidutialMark[i] = new OffSetMark();

            this.ZHMDOrg = new ZHMDOrigin[50];
            for (int i = 0; i < 50; i++) this.ZHMDOrg[i] = new ZHMDOrigin();

            this.CrossMode = new int[2];
            this.PickNoCount = new int[2];
            this.PlaceNoCount = new int[2];
            this.PlaceStepCount = new int[2];
            this.UseLane = new int[2];
            this.JobFilePattern = new int[2];

            // angle is the only scalar the constructor sets to a non-zero value; every other int
            // and float here starts at 0. Code comparing angle with 0 on a fresh board therefore
            // sees -1.
            this.angle = -1;

        }
    };

    /// <summary>
    /// Per-pick record combining feeder, motion, vision and lead geometry settings. Field
    /// initializers run before the constructor body, so on any new instance every string field is
    /// empty rather than null, Use is 1 and AutoTeach is true. All other scalars start at 0 or
    /// false.
    /// </summary>
    public class PickData //L_PKDAT.DAT, R_PKDAT.DAT
    {
        public string Group = string.Empty;
        public string SubGroup = string.Empty;
        public string PackType = string.Empty;
        public string PackageName = string.Empty;

        public string Name = string.Empty;
        public int Use = 1;
        public int Index;
        public int FeederNo;
        public int AssingFeedNo;
        public int NextFeed;
        public int Type;
        /// <summary>
        /// Created in the constructor as one fPosXYZR holding x, y, z and r.
        /// </summary>
        public fPosXYZR Pos;

        public int SimulPick;
        public int ReelType;

        public string BarCodeStr = string.Empty;
        public int ZSpeed;
        public int productQty;
        public string MachineSide = string.Empty;
        
        public int Pick2StepMotion;
        public int Place2StepMotion;
        public float PickDownMotionHeight;
        public float PickUpMotionHeight;
        public float PlaceDownMotionHeight;
        public float PlaceUpMotionHeight;
        public int PickDownMotionRatio;
        public int PickUpMotionRatio;
        public int PlaceDownMotionRatio;
        public int PlaceUpMotionRatio;
        public string SubSectionKey = string.Empty;
        public bool AutoTeach = true;

        public NomalComp FNormal;
        public int XYSpeed;
        public int RSpeed;

        /// <summary>
        /// FNormal and FTray are both created in the constructor, so both exist whatever the part's
        /// feed method. TrayUse, TrayName and TrayThickness are separate fields, and this class
        /// does not derive them from FTray.
        /// </summary>
        public TrayInfo FTray;

        public int CompDBNo;
        public int VANO;

        public int CameraType;
        public int Devide;

        public float CompWidth;
        public float CompLength;
        public float CompHeight;

        public float AutoTeachOffsetX;
        public float AutoTeachOffsetY;
        public float HoleSize;

        public string TrayName = string.Empty;
        public string FeederType = string.Empty;

        public string Description = string.Empty;
        public string Inventory = string.Empty;
        public int iInteelliFeederType;

        public float PartX;
        public float PartY;
        public float PartT;

        public bool IsValueFromDB;
        public bool IsNeedFeeding;
        public bool IsUserDefinedSize;

        public float Z_Force;

        public bool CoplanUsage;
        public bool FlipChip;
        public bool FluxUsage;
        public float CoplanTolerance;

        public int BlowTime;
        public int PickTime;
        public int PlaceTime; 
        public float TrayThickness;

        public int StationNo;
        public int PickRetry;
        public bool TrayUse;
        public int PickNozzleType;

        public int CompType;
        public int MultiTrayCompIndex;

        public string PackageXYSpeed = string.Empty;
        public string PackageZSpeed = string.Empty;
        public string PackageType = string.Empty;
        public string PackageComment = string.Empty;
        /// <summary>
        /// Each threshold array gets 20 zeroed entries in the constructor.
        /// </summary>
        public int[] SLC_ThresholdPick;
        public int[] SLC_ThresholdPlace;

        public string CameraName = string.Empty;
        public int PartZHMDPos;
        public float PartZHMDHeightOffset;
        public string Deleted = string.Empty;
        public bool SLC_Use;

        public float Part_ZHeight;

        //Lead Type
        public int LeadType;
        /// <summary>
        /// These per-side scalars (L, R, U, D) sit beside the four-element arrays leadLength,
        /// leadWidth, leadPitch and footLength below. Nothing in this class keeps the two forms in
        /// step, so code that fills one form and reads the other must copy the values itself.
        /// </summary>
        public int LLead;
        public int RLead;
        public int ULead;
        public int DLead;
        public float LeadPitch;
        public float LeadLength;
        public float LeadWidth;
        public float LLeadPitch;
        public float RLeadPitch;
        public float ULeadPitch;
        public float DLeadPitch;
        public float LLeadLength;
        public float RLeadLength;
        public float ULeadLength;
        public float DLeadLength;
        public float LLeadWidth;
        public float RLeadWidth;
        public float ULeadWidth;
        public float DLeadWidth;
        public float LLeadFtLen;
        public float RLeadFtLen;
        public float ULeadFtLen;
        public float DLeadFtLen;

        public int Polarity;

        public float[] leadLength;
        public float[] leadWidth;
        public float[] leadPitch;
        public float[] footLength;
        /// <summary>
        /// lighting gets three zeroed entries and BallArray 104. Indexing beyond those lengths
        /// throws.
        /// </summary>
        public int[] lighting;

        public int PackagePickTime;
        public int PackageBlowTime;
        public int PackagePlaceTime;
        public int PackagePushCount;
        public string MissingBallsInfo = string.Empty;
        public int CameraBracket;
        public int SizeTolerance;
        public int LSTolerance;
        public int VisionOption;
        public int RecogOption;
        public bool PackageTraining;
        public bool MissingBall;
        /// <summary>
        /// Created in the constructor, giving per-side lead-group arrays in the layout described at
        /// OddComponentInfo.
        /// </summary>
        public OddComponentInfo odd; //Lead
        public int LineNo;
        public float LinePitch;
        public float LineWidth;
        public float LineOffsetX;
        public float LineOffsetY;
        
        public int NozzleID;

        /// <summary>
        /// Created in the constructor with a two-slot fCenter, so Pattern.fCenter[0] and [1] can be
        /// written directly.
        /// </summary>
        public PATTERNINFO Pattern;
        public int Pick_Delay;
        public int[] BallArray;

        public PickData()
        {
            this.Pattern = new PATTERNINFO();
            this.odd = new OddComponentInfo();
            this.Pos = new fPosXYZR();
            this.FNormal = new NomalComp();
            this.FTray = new TrayInfo();
            this.SLC_ThresholdPick = new int[20];
            this.SLC_ThresholdPlace = new int[20];

            this.leadLength = new float[4];
            this.leadWidth = new float[4];
            this.leadPitch = new float[4];
            this.footLength = new float[4];

            this.lighting = new int[3];
            this.BallArray = new int[104];
        }

    };

    /// <summary>
    /// Placement record. Head, PickOrder, PlaceOrder, CamNo and feederUse start at 1, FoxStep at
    /// "1step", LocID and Name empty, and the other ints at 0. machSide has no initializer and is
    /// set to "L" in the constructor, which runs after the initializers, so every instance still
    /// starts with "L".
    /// </summary>
    public class PlaceData //PLACE.DAT
    {
        public int Index;
        public int Table;
        public int Step;
        public string LocID = string.Empty;
        public string Name = string.Empty;


        public int Head = 1;
        public int PickOrder = 1;
        public int PlaceOrder = 1;

        public int CamNo = 1;

        public PositionInfo Pos;

        public int FeedIndex;
        public int Block;
        public int NozzleNo;
        public int NozzleType;
        public int ChkPos;

        /// <summary>
        /// Exactly two part-mark slots are filled in the constructor; index 2 or higher throws.
        /// </summary>
        public OffSetMark[] PartMark;

        public int Section;
        public int PointNo;

        public string machSide;
        public string FoxStep = "1step";

        public int feederUse = 1;

        public PlaceData()
        {
            this.Pos = new PositionInfo();

            this.PartMark = new OffSetMark[2];
            for (int i = 0; i < 2; i++) this.PartMark[i] = new OffSetMark();
            this.machSide = "L";
        }
    };

    /// <summary>
    /// Win is the only member the constructor creates. Name and State start null, and every number
    /// starts at 0.
    /// </summary>
    public class MarkData //MARK.DAT
    {
        public int MarkNo;
        public string Name;
        public int Type;
        public int Color;

        public WindowSize Win;

        public int Threshold;
        public int ThresMethod;
        public int Tolerance;
        public int InspectMethod;
        public int LEDLevel;
        public int Area;

        /// <summary>
        /// Values come in numbered pairs (D1/D2, W1/W2, A1/A2). No code here relates the two
        /// members of a pair.
        /// </summary>
        public float D1, D2;
        public float W1, W2;
        public float A1, A2;

        public string State;
        public int ColorCameraRed;
        public int ColorCameraGreen;
        public int ColorCameraBlue;
        public int LEDLevelA;
        public int LEDLevelB;

        public MarkData()
        {
            this.Win = new WindowSize();
        }
    };

    /// <summary>
    /// No constructor: both strings start null and the ints start at 0.
    /// </summary>
    public class ParameterData
    {
        public string ModelNameOfPRG;
        public string ParameterNum;

        //Macro Used by 2Beam
        public int BeltMidTime;
        public int BeltStopDelay;

        public int DualMarkCheckLoop;
        public int FirstMarkUse; //ME_RESI.Zm_fg_Dual_L1CHlSel2 Value
        public int SingleMarkCheck;
        public int RunTimeCamera;
    }

    /// <summary>
    /// No constructor and no initializers, so every string (PartName, FeederNo, XY_Speed and the
    /// rest) is null on a new instance, unlike PickData, whose strings start empty. Several
    /// settings that PickData keeps as ints appear here as strings, such as FeederNo, XY_Speed,
    /// Z_Speed and R_Speed, so moving values between the two classes needs parsing or formatting.
    /// </summary>
    public class PartData //PART.DAT
    {
        public int Index;
        public string PartName;
        public string PackageNo;
        public string PackageName;
        public string FeederType;
        public string ReelType;

        public string FeederNo;
        public string FeederIndexPitch;

        public string Barcode;

        public float PickUpTheta;
        public float Z_Height;
        public string Description;

        public string XY_Speed;
        public string Z_Speed;
        public int Pick_Delay;
        public int Quantity;
        public string Inventory;

        public int BlowTime;
        public int PickTime;
        public int PlaceTime;

        public string R_Speed;

        public int PickRetry;

        public bool CoplanUsage;
        public float CoplanTolerance;
        public bool FluxUsage;
        public int ZHMDPos;
        public float ZHMDHeightOffset;

        public int Pick2StepMotion;
        public int Place2StepMotion;
        public float PickDownMotionHeight;
        public float PickUpMotionHeight;
        public float PlaceDownMotionHeight;
        public float PlaceUpMotionHeight;
        public int PickDownMotionRatio;
        public int PickUpMotionRatio;
        public int PlaceDownMotionRatio;
        public int PlaceUpMotionRatio;

        public float ZHMDXOffset;
        public float ZHMDYOffset;

        public int SL_USE;

        public string Group;
        public string SubGroup;
        public string PackType;
    }

    /// <summary>
    /// Eight int counters, all 0 on creation. JobData sizes each package-related array at 50
    /// independently of these counters, and setting a counter does not resize any array, so a count
    /// above 50 names slots that do not exist.
    /// </summary>
    public class DBInfoData
    {
        public int ccsNo;
        public int scsNo;
        public int bgaNo;
        public int cnnNo;
        public int oddNo;
        public int patternNo;
        public int stickNo;
        public int trayNo;
    }

    /// <summary>
    /// One record type shared by the ccsData, scsData and cnnData arrays. Lead geometry is stored
    /// as four flat scalar sets, one per side (L, R, U, D). Strings start null, numbers 0 and
    /// AutoTeach false, unlike PickData, where AutoTeach starts true.
    /// </summary>
    public class Data
    {
        public int Index;
        public string DBNo;
        public string PackageName;
        public string PackageType;
        public string Comment;
        public string LeadType;
        public float CLength;
        public float Width;
        public float Height;
        public string NozzleID;

        public int NoLeftLead;
        public int NoRightLead;
        public int NoUpLead;
        public int NoDownLead;

        public float LLeadLeng;
        public float RLeadLeng;
        public float ULeadLeng;
        public float DLeadLeng;

        public float LLeadWid;
        public float RLeadWid;
        public float ULeadWid;
        public float DLeadWid;

        public float LLeadPitch;
        public float RLeadPitch;
        public float ULeadPitch;
        public float DLeadPitch;

        public float LLeadFootLeng;
        public float RLeadFootLeng;
        public float ULeadFootLeng;
        public float DLeadFootLeng;
        public string Polarity;
        public int LightDown;
        public int LightSide;

        public string XY_Speed;
        public string Z_Speed;
        public float Z_Force;

        public string FeederType;
        public string ReelType;

        public int PushCount;
        public string Image;
        public bool Training;
        public string CameraType;
        public int VisionOption;
        public int LSTolerance;
        public string Deleted;
        public string CameraBracket;
        public int BlowTime;
        public int PickTime;
        public int PlaceTime;
        public int SizeTolerance;
        public string SUBSECTION_KEY;
        public bool AutoTeach;
        public float AutoTeachOffsetX;
        public float AutoTeachOffsetY;
        public float HoleSize;
    }

    /// <summary>
    /// Package record for ball-grid parts. It repeats Data's general package fields but replaces
    /// the per-side lead fields with ball counts, pitches, radius, height and grid location and
    /// angle tolerances. Only arMissingBall is created in the constructor; the strings start null.
    /// </summary>
    public class BGAData
    {
        public int Index;
        public string DBNo;
        public string PackageName;
        public string PackageType;
        public string Comment;
        public string LeadType;
        public float CLength;
        public float Width;
        public float Height;
        public string NozzleID;

        public int BallNoY;
        public int BallNoX;
        public float BallRadius;
        public float BallPitchX;
        public float BallPitchY;
        public float BallHeight;
        public float BallXTolerance;
        public float BallYTolerance;
        public int GridType;
        public float GridAngle;
        public float GridAngleTolerance;
        public float GridLocX;
        public float GridLocXTolerance;
        public float GridLocY;
        public float GridLocYTolerance;
        public string Polarity;
        public int LightDown;
        public int LightSide;

        public string XY_Speed;
        public string Z_Speed;
        public float Z_Force;

        public string FeederType;
        public string ReelType;

        public int PushCount;
        public string Image;
        public bool Training;
        public string CameraType;
        public int VisionOption;
        public int LSTolerance;
        public string Deleted;
        public bool MissingBall;
        public string MissingBallsInfo;
        public string CameraBracket;
        public int BlowTime;
        public int PickTime;
        public int PlaceTime;
        public int SizeTolerance;
        public string SUBSECTION_KEY;
        public bool AutoTeach;
        public float AutoTeachOffsetX;
        public float AutoTeachOffsetY;
        public float HoleSize;

        /// <summary>
        /// ArrayList stores elements as object, so this class does not fix the element type, and
        /// every read needs a cast back to whatever type was added.
        /// </summary>
        public ArrayList arMissingBall;

        public BGAData()
        {
            this.arMissingBall = new ArrayList();
        }
        /// <summary>
        /// A finalizer runs on the runtime's finalizer thread at a time the garbage collector
        /// chooses, not when code stops using the instance. This Clear therefore gives no guarantee
        /// about when arMissingBall is emptied, and each BGAData, including the 50 JobData
        /// pre-creates, waits for an extra collection before its memory is reclaimed.
        /// </summary>
        ~BGAData()
        {
            this.arMissingBall.Clear();
        }
    }

    /// <summary>
    /// Odd-shaped package record with up to four lead groups per side, stored as flat numbered
    /// fields. Each side has a group count, then a lead count, length, width, pitch and foot length
    /// for groups 1 to 4, and a group pitch between consecutive groups (1_2, 2_3, 3_4), giving
    /// three pitches for four groups. Nothing here limits the group counts to 4.
    /// </summary>
    public class ODDData
    {
        public int Index;
        public string DBNo;
        public string PackageName;
        public string PackageType;
        public string Comment;

        public string LeadType;
        public float CLength;
        public float Width;
        public float Height;
        public string NozzleID;


        public int LLeadGroups;
        public int LLeadNo1;
        public float LLeadLeng1;
        public float LLeadWid1;
        public float LLeadPitch1;
        public float LLeadFootLeng1;
        public float LGroupPitch1_2;
        public int LLeadNo2;
        public float LLeadLeng2;
        public float LLeadWid2;
        public float LLeadPitch2;
        public float LLeadFootLeng2;
        public float LGroupPitch2_3;
        public int LLeadNo3;
        public float LLeadLeng3;
        public float LLeadWid3;
        public float LLeadPitch3;
        public float LLeadFootLeng3;
        public float LGroupPitch3_4;
        public int LLeadNo4;
        public float LLeadLeng4;
        public float LLeadWid4;
        public float LLeadPitch4;
        public float LLeadFootLeng4;

        public int RLeadGroups;
        public int RLeadNo1;
        public float RLeadLeng1;
        public float RLeadWid1;
        public float RLeadPitch1;
        public float RLeadFootLeng1;
        public float RGroupPitch1_2;
        public int RLeadNo2;
        public float RLeadLeng2;
        public float RLeadWid2;
        public float RLeadPitch2;
        public float RLeadFootLeng2;
        public float RGroupPitch2_3;
        public int RLeadNo3;
        public float RLeadLeng3;
        public float RLeadWid3;
        public float RLeadPitch3;
        public float RLeadFootLeng3;
        public float RGroupPitch3_4;
        public int RLeadNo4;
        public float RLeadLeng4;
        public float RLeadWid4;
        public float RLeadPitch4;
        public float RLeadFootLeng4;

        public int ULeadGroups;
        public int ULeadNo1;
        public float ULeadLeng1;
        public float ULeadWid1;
        public float ULeadPitch1;
        public float ULeadFootLeng1;
        public float UGroupPitch1_2;
        public int ULeadNo2;
        public float ULeadLeng2;
        public float ULeadWid2;
        public float ULeadPitch2;
        public float ULeadFootLeng2;
        public float UGroupPitch2_3;
        public int ULeadNo3;
        public float ULeadLeng3;
        public float ULeadWid3;
        public float ULeadPitch3;
        public float ULeadFootLeng3;
        public float UGroupPitch3_4;
        public int ULeadNo4;
        public float ULeadLeng4;
        public float ULeadWid4;
        public float ULeadPitch4;
        public float ULeadFootLeng4;

        public int DLeadGroups;
        public int DLeadNo1;
        public float DLeadLeng1;
        public float DLeadWid1;
        public float DLeadPitch1;
        public float DLeadFootLeng1;
        public float DGroupPitch1_2;
        public int DLeadNo2;
        public float DLeadLeng2;
        public float DLeadWid2;
        public float DLeadPitch2;
        public float DLeadFootLeng2;
        public float DGroupPitch2_3;
        public int DLeadNo3;
        public float DLeadLeng3;
        public float DLeadWid3;
        public float DLeadPitch3;
        public float DLeadFootLeng3;
        public float DGroupPitch3_4;
        public int DLeadNo4;
        public float DLeadLeng4;
        public float DLeadWid4;
        public float DLeadPitch4;
        public float DLeadFootLeng4;

        public string Polarity;
        public int LightDown;
        public int LightSide;

        public string XY_Speed;
        public string Z_Speed;
        public float Z_Force;

        public string FeederType;
        public string ReelType;

        public int PushCount;
        public string Image;
        public bool Training;
        public string CameraType;
        public int VisionOption;
        public int LSTolerance;
        public string Deleted;
        public string CameraBracket;
        public int BlowTime;
        public int PickTime;
        public int PlaceTime;
        public int SizeTolerance;
        public string SUBSECTION_KEY;
        public bool AutoTeach;
        public float AutoTeachOffsetX;
        public float AutoTeachOffsetY;
        public float HoleSize;
    }


    /// <summary>
    /// Array form of four lead groups per side: four-element arrays for lead count, length, width,
    /// pitch and foot length, and a three-element group-pitch array, matching the four numbered
    /// groups and three gaps in ODDData. If the arrays are filled from ODDData in numbered order,
    /// LLeadNo3 lands in LNoLead[2] and LGroupPitch2_3 in LGroupPitch[1].
    /// </summary>
    public class OddComponentInfo
    {
        public int[] LNoLead;
        public int[] RNoLead;
        public int[] UNoLead;
        public int[] DNoLead;

        public float[] LLeadLength;
        public float[] LLeadWidth;
        public float[] LLeadPitch;
        public float[] LLeadFootLength;
        public float[] LGroupPitch;

        public float[] RLeadLength;
        public float[] RLeadWidth;
        public float[] RLeadPitch;
        public float[] RLeadFootLength;
        public float[] RGroupPitch;

        public float[] ULeadLength;
        public float[] ULeadWidth;
        public float[] ULeadPitch;
        public float[] ULeadFootLength;
        public float[] UGroupPitch;

        public float[] DLeadLength;
        public float[] DLeadWidth;
        public float[] DLeadPitch;
        public float[] DLeadFootLength;
        public float[] DGroupPitch;

        public OddComponentInfo()
        {
            this.LNoLead = new int[4];
            this.RNoLead = new int[4];
            this.UNoLead = new int[4];
            this.DNoLead = new int[4];

            this.LLeadLength = new float[4];
            this.LLeadWidth = new float[4];
            this.LLeadPitch = new float[4];
            this.LLeadFootLength = new float[4];
            this.LGroupPitch = new float[3];

            this.RLeadLength = new float[4];
            this.RLeadWidth = new float[4];
            this.RLeadPitch = new float[4];
            this.RLeadFootLength = new float[4];
            this.RGroupPitch = new float[3];

            this.ULeadLength = new float[4];
            this.ULeadWidth = new float[4];
            this.ULeadPitch = new float[4];
            this.ULeadFootLength = new float[4];
            this.UGroupPitch = new float[3];

            this.DLeadLength = new float[4];
            this.DLeadWidth = new float[4];
            this.DLeadPitch = new float[4];
            this.DLeadFootLength = new float[4];
            this.DGroupPitch = new float[3];
        }
    }

    /// <summary>
    /// Scalars only: StickID starts null and the numbers start at 0.
    /// </summary>
    public class StickData
    {
        public int Index;
        public string StickID;
        public int LaneNo;
        public float LanePitch;
        public float Width;
        public float RefOffsetX;
        public float RefOffsetY;
    }

    /// <summary>
    /// Nothing here keeps CurX below ColumnNo or CurY below RowNo; the values are stored as given.
    /// TrayInfo holds a similar count and current position as iPosXY pairs.
    /// </summary>
    public class TrayData
    {
        public int Index;
        public string TrayID;
        public int ColumnNo;
        public int RowNo;
        public float ColumnPitch;
        public float RowPitch;
        public float TrayThickness;
        public string Station;
        public float RefOffsetX;
        public float RefOffsetY;
        public int MTXNo;
        public int MTYNo;
        public float MTXOffset;
        public float MTYOffset;

        public int Y_Speed;
        public int S_Speed;
        public bool FlipChip;
        public string PickNozzleType;
        public int CurX;
        public int CurY;
    }

    /// <summary>
    /// Flat package record for pattern-recognised parts. PATTERNINFO holds the same centre as a
    /// two-element array. Psize is a float here while PATTERNINFO.nPSize is an int, and C# needs an
    /// explicit cast between them, which truncates toward zero, so 3.7 becomes 3.
    /// </summary>
    public class PatternData
    {
        public int Index;
        public string DBNo;
        public string PackageName;
        public string PackageType;
        public string Comment;
        public string LeadType;
        public float CLength;
        public float Width;
        public float Height;
        public string NozzleID;
        public string Polarity;
        public int LightDown;
        public int LightSide;

        public string XY_Speed;
        public string Z_Speed;
        public float Z_Force;

        public string FeederType;
        public string ReelType;

        public int PushCount;
        public string Image;
        public bool Training;
        public string CameraType;
        public int VisionOption;
        public int LSTolerance;
        public string Deleted;
        public string CameraBracket;
        public int BlowTime;
        public int PickTime;
        public int PlaceTime;
        public int SizeTolerance;

        public float CenterX;
        public float CenterY;
        public float Angle;
        public float Psize;
        public string SUBSECTION_KEY;
        public bool AutoTeach;
        public float AutoTeachOffsetX;
        public float AutoTeachOffsetY;
        public float HoleSize;

        public string PatternValue;
    }

    /// <summary>
    /// fCenter is created with exactly two entries, both 0. PatternValue starts null.
    /// </summary>
    public class PATTERNINFO
    {
        public float[] fCenter;
        public float fAngle;
        public int nPSize;
        public string PatternValue;

        public PATTERNINFO()
        {
            this.fCenter = new float[2];
        }
    }

    /// <summary>
    /// Org is created in the constructor, so Org.x, Org.y and Org.r can be set directly. exe and
    /// groupNo start at 0. PCBData pre-creates 250 of these.
    /// </summary>
    public class BlockInfo
    {
        public int Index;
        public fPosXYR Org;
        public int exe;
        public int groupNo;

        public BlockInfo()
        {
            this.Org = new fPosXYR();
        }
    };

    /// <summary>
    /// EXE starts at 0 and offset is a fresh fPosXYZR. PCBData pre-creates 50 of these in ZHMDOrg.
    /// </summary>
    public class ZHMDOrigin
    {
        public int EXE;
        public fPosXYZR offset;

        public ZHMDOrigin()
        {
            this.offset = new fPosXYZR();
        }
    };

    /// <summary>
    /// Pairs a number with an XY offset. Offset is created in the constructor, so Offset.x can be
    /// assigned without a null check.
    /// </summary>
    public class MarkInfo
    {
        public fPosXY Offset;
        public int No;
        public MarkInfo()
        {
            this.Offset = new fPosXY();
        }
    };

    /// <summary>
    /// Three ints with no constructor, all 0 on creation.
    /// </summary>
    public class NomalComp
    {
        public int Pitch;
        public int PickContDly;
        public int PartRemains;
    };

    /// <summary>
    /// The constructor creates all five position members, so every one of them exists on a new
    /// instance. TrayTickness and the ints start at 0. Total and Current are int pairs, and nothing
    /// here keeps Current inside Total.
    /// </summary>
    public class TrayInfo
    {
        public int WastePos;
        public fPosXY Pitch;
        public iPosXY Total;
        public iPosXY Current;
        public int Shuttle;
        public int Y_Speed;
        public int S_Speed;

        public iPosXY MntXYNo;
        public fPosXY MntXYOffset;

        public float TrayTickness;
        public fPosXY XYOffset;

        public TrayInfo()
        {
            this.Pitch = new fPosXY();
            this.Total = new iPosXY();
            this.Current = new iPosXY();

            this.MntXYNo = new iPosXY();
            this.MntXYOffset = new fPosXY();
            this.XYOffset = new fPosXY();
        }
    };

    /// <summary>
    /// Two corner points as ints. Nothing orders them, so x1 may be larger than x2 or y1 larger
    /// than y2.
    /// </summary>
    public class WindowSize
    {
        public int x1;
        public int y1;
        public int x2;
        public int y2;
    };

    /// <summary>
    /// These position types are classes, not structs: assigning one to another field copies the
    /// reference. After a.Pitch = b.Pitch, a later edit through either field shows in both, so
    /// create a new instance and copy x and y when independent values are needed.
    /// </summary>
    public class iPosXY
    {
        public int x;
        public int y;
    };

    /// <summary>
    /// Same reference semantics as iPosXY, with an r component beside x and y.
    /// </summary>
    public class fPosXYR
    {
        public float x;
        public float y;
        public float r;
    };

    public class fPosXY
    {
        public float x;
        public float y;
    };

    /// <summary>
    /// Four float components, all 0 until set. The reference semantics noted at iPosXY apply here
    /// too.
    /// </summary>
    public class fPosXYZR
    {
        public float x;
        public float y;
        public float z;
        public float r;
    };
}
