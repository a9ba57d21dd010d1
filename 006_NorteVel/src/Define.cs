/*
 * Holds process-wide settings as mutable statics: log and database paths, machine layout counts
 * and IO numbers, name tables used as lookup lists, and run, socket and network flags shared by
 * the rest of the program. Most members are public fields that other code reads and writes
 * directly. A few are properties over static backing fields declared further down, and TimeOut
 * converts units when read. MachineModelName is the only instance member, so each Define object
 * has its own value.
 */
using System;
using System.Collections;
using System.Windows.Forms;
namespace NorteVel
{
    public partial class Define
    {
        /// <summary>
        /// Unlike the other members, this is an instance property, and each new Define starts at
        /// S1.
        /// </summary>
        public string MachineModelName { get { return sMachineName; } set { sMachineName = value; } }
        string sMachineName = "S1";

        public static int PICMode { get { return IPICMode; } set { IPICMode = value; } }

        /// <summary>
        /// The setter stores milliseconds and the getter returns whole seconds. The default 15000
        /// reads back as 15, and setting 1500 reads back as 1 because of integer division.
        /// </summary>
        public static int TimeOut { get { return ITimeOut / 1000; } set { ITimeOut = value; } }

        public static bool TrayStuff { get { return BTrayStuff; } set { BTrayStuff = value; } }



        public static string SocketLogPath = @"C:\Caldetor\Log\MMI";

        /// <summary>
        /// Evaluated once when the type is initialized, so it follows the executable's folder
        /// rather than the fixed C: paths around it.
        /// </summary>
        public static string ErrorLogPath = Application.StartupPath + "\\Log";

        /// <summary>
        /// Lies inside the PRODUCTION subfolder of SocketLogPath, but the path is spelled out
        /// separately, so changing one does not move the other.
        /// </summary>
        public static string ProductionIniPath = @"C:\Caldetor\Log\MMI\PRODUCTION\Production.ini";

        public static string packageDB = "C:\\Single\\Component\\SinglePkg.mdb";
        public static string partDB = "C:\\Single\\Component\\SinglePart.mdb";

        public static string tempDB = "C:\\Single\\Component\\Temp.mdb";


        //MOVING PIN 번호
         public static int IO_Tower_Buzzer = 96;
         public static int IO_Tower_Red    = 97;
         public static int IO_Tower_Yellow = 98;
         public static int IO_Tower_Green  = 99;

        public static int frontAncHoleNo = 6;
        /// <summary>
        /// Each front value has a rear counterpart, and the rear ones default to zero.
        /// </summary>
        public static int rearAncHoleNo  = 0;


        public static int frontFeederSlot = 20;
        public static int rearFeederSlot = 0;

        public static int frontHeadNo = 1;
        public static int rearHeadNo  = 0;

        public static int maxCameraNo = 15;


        /// <summary>
        /// These flag pairs are independent fields. Setting one does not clear its partner, so code
        /// that changes one has to keep the other consistent.
        /// </summary>
        public static bool bDualConveyor = false;
        public static bool bSingleConveyor = true;

        public static bool bDualGantry = false;
        public static bool bDSingleGantry = true;


        private static bool BDataCheck = true;

        /// <summary>
        /// Twelve entries, and index 11 is Default rather than a width.
        /// </summary>
        public static string[] BaseFeederWidth = new string[] {"2mm","4mm", "8mm", "12mm", "16mm", "24mm", "32mm", "44mm", "56mm", "72mm", "88mm", "Default" };

        /// <summary>
        /// Index 0 is an empty entry, so the named grid types occupy indexes 1 to 3.
        /// </summary>
        public static string[] GridType = new string[] { "", "Regular BGA", "Checker BGA", "Reverse Checker BGA" };

        public static string[] CameraType = new string[] {"General", "Precision", "CSP", "Flip Chip", "LSC" };

        // MMI와 PN 및 명칭 동기화
        public static string[] FeederType = new string[] {"8mm","12mm"
                                                                , "16mm", "24mm", "32mm","44mm", "56mm"
                                                                , "Bulk", "Stick", "Shuttle", "TF", "MTF"
                                                                , "72mm", "88mm", "MSU", "LABEL", "STAMP", "LSM"};



        // CALDETOR Feeder Type - Feeder Design을 위한 FeederType
        public static string[] CaldetorFeederType = new string[] { "8mm","12mm"
                                                                    , "16mm", "24mm", "32mm"
                                                                    , "44mm", "56mm", "72mm", "88mm"
                                                                    ,"Stick"
                                                                    ,"TF"
                                                                    ,"MTF"};


        public static string[] Shuttle = new string[] { "SUCTION" , "CLAMP", "SUCTION<S>", "SUCTION<L>"};

        /// <summary>
        /// The entries are not ordered by size. 1Feed2Pick sits at index 9, further pitches from
        /// 40mm to 60mm follow unsorted, and 1mm is last at index 17.
        /// </summary>
        public static string[] FDPitch = { "2mm"
            , "4mm"
            , "8mm", "12mm", "16mm", "24mm"
            , "32mm", "44mm", "56mm"
            , "1Feed2Pick"
            , "40mm", "36mm", "20mm", "28mm", "48mm", "52mm", "60mm"
            , "1mm"};

        public static string[] ReelType = { "Paper", "Embossed", "Adhesived" };

        /// <summary>
        /// Index i holds (i + 1) * 10 percent, from 10% at index 0 to 100% at index 9.
        /// </summary>
        public static string[] Percent = { "10%", "20%", "30%", "40%", "50%", "60%", "70%", "80%", "90%", "100%" };

        public static string[] LeadType = { "Gull", "J", "Bottom" };

        // NozzleType에 Industry4.0 적용
        public static string[] NozzleType = { "A", "B", "C", "D", "E", "F", "Ra", "Rh", "LR", "LC"
            , "P1", "P2", "Rev.", "Odd", "Odd2"
            , "G1", "G2", "G3", "G4", "G5", "G6", "G7", "G8", "G9"
            , "FC1", "FC2", "FC3", "FC4", "FC5"
            , "" };

        /// <summary>
        /// Uppercase form of NozzleType with the same first 29 entries in the same order; for
        /// example, Ra becomes RA and Rev. becomes REV. It then adds UNKN, REV1. and STP before its
        /// closing empty entry. So index 29 is an empty string in NozzleType but UNKN here.
        /// </summary>
        public static string[] NozzType_UP = { "A", "B", "C", "D", "E", "F", "RA", "RH", "LR", "LC"
            , "P1", "P2", "REV.", "ODD", "ODD2"
            , "G1", "G2", "G3", "G4", "G5", "G6", "G7", "G8", "G9"
            , "FC1", "FC2", "FC3", "FC4", "FC5"
            , "UNKN", "REV1.", "STP","" };

        public static string[] inspMethod = { "Real", "Geometric", "Sampling" };

        /// <summary>
        /// Null entries keep positions fixed. Shapes take 0 to 15, nulls 16 to 19, pad land
        /// patterns 20 to 28 and hole land patterns 30 to 38, with nulls at 29 and 39, and line
        /// shapes take 40 to 45. Any code walking this array meets those nulls.
        /// </summary>
        public static string[] MarkType = { "Circle"
            , "Rectangle"
            , "Equi.Triangle(U)"
            , "Equi.Triangle(D)"
            , "Cross"
            , "Diamond"
            , "Bow Tie"
            , "Ellipse"
            , "Checker"
            , "Saw"
            , "Angle#1"
            , "Angle#2"
            , "Ring"
            , "Donut"
            , "Sharp"
            , "Barcode"
            ,null
            ,null
            ,null
            ,null

            //Land Pattern add
            ,"PAD_NoLand"
            ,"PAD_Land(E)"
            ,"PAD_Land(SE)"
            ,"PAD_Land(S)"
            ,"PAD_Land(SW)"
            ,"PAD_Land(W)"
            ,"PAD_Land(NW)"
            ,"PAD_Land(N)"
            ,"PAD_Land(NE)"

            ,null

            //Land Hole pattern add
            ,"Hole_NoLand"
            ,"Hole_Land(E)"
            ,"Hole_Land(SE)"
            ,"Hole_Land(S)"
            ,"Hole_Land(SW)"
            ,"Hole_Land(W)"
            ,"Hole_Land(NW)"
            ,"Hole_Land(N)"
            ,"Hole_Land(NE)" 

            //LINE
            ,null
            ,"LineCircle"
            ,"LineRectangle"
            ,"LineTriangle(U)"
            ,"LineTriangle(D)"
            ,"LineDiamond"
            ,"LineEllipse"
            
        };
        public static string[] MarkColor = { "White", "Black" };

        public static float Ratio = 0;

        public static int PartDataCount = 0;

        public static float PCBFixPosX = 285.253f;
        public static float PCBFixPosY = 218.95f;

        public static string JobFileName { get { return SJobFileName; } set { SJobFileName = value; } }
        static string SJobFileName = string.Empty;

        /// <summary>
        /// The backing IJobFeeder is itself public, so it can also be changed without this
        /// property. Both routes reach the same value.
        /// </summary>
        public static int JobFeeder { get { return IJobFeeder; } set { IJobFeeder = value; } }

        public static bool DataCheck { get { return BDataCheck; } set { BDataCheck = value; } }


        /// <summary>
        /// RunMode, RunState and StartOption read static backing fields declared below, whose
        /// initial values are 3, 6 and 2.
        /// </summary>
        public static int RunMode { get { return IRunMode; } set { IRunMode = value; } }

        public static int RunState { get { return IRunState; } set { IRunState = value; } }

        public static int StartOption { get { return iStartOption; } set { iStartOption = value; } }

        /// <summary>
        /// SocketClientState and NetWorkState must both be true for Global.CheckConnection to
        /// succeed.
        /// </summary>
        public static bool SocketClientState = false;

        public static bool SocketDisConnect = false;

        public static bool SocketCheckInState = false;

        public  static bool NetWorkState = false;


        public  static int NetWorkInfomation = 0;
        static int IRunMode = 3;
        static int IRunState = 6;
        public static int IJobFeeder = 0;
        static int ITimeOut = 15000;

        static bool BTrayStuff = false;

        public static string socketIP = string.Empty;

        public static int myID = 1;

        public static string remoteIP = string.Empty;
        public static bool   bRemoteConn = false;
        public static string remoteMachineID = string.Empty;

        static int IPICMode = 0;

        // In-Out Option
        public static bool bInLetConveyorUsage = false;
        public static bool bInLetBufferUsage = false;

        public static bool bOutLetConveyorUsage = false;
        public static bool bOutLetBufferUsage = false;

        static int iStartOption = 2;    //0 : 공급 사용, 1: 회수 사용, 2 : 공급 / 회수 사용        

        public static int MAXCOMPONENT = 3500, MAXFEEDERNO = 120;

        public static bool bNew = false;
        public static bool bFiducial = false;

        /// <summary>
        /// Untyped and shared by every user of Define, starting empty.
        /// </summary>
        public static ArrayList g_PackageArray = new ArrayList();

        // Camera Number
        public static int cameraNumber = 1;

        // Process Code 
        public static string InterruptProcessCode = string.Empty;

        public static int partEditType = 2; // 1 : COMAX, 2 : Yamaha
        
        public static int dataCheckMode = 1;  // Visionteaching LoadBuild 무시

        public static bool bSave = false;     // 생산 중 Data Save용

        // NozzleTeaching 초기 설정 Nozzle 개수 달라질 시 Moving 안되는 현상 발생 : 플래그 변수를 생성하여 NozzleTeaching의 초기설정 후 오픈 시 미적용하게 변경
        public static bool bInitSave = true;  // Initialize 저장
        public static bool bReStart = false;  // MMI ReStart... 일 때...

        public static int DisplayType = 0;
        public static bool bSimul = false;
    }
}
