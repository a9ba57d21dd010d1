/*
 * Holds machine configuration as plain records. CMachineData keeps one untyped ArrayList per
 * record kind. The LCF classes are field-only records for versions, nozzle types, feeders, machine
 * types, feeder bases, PCB bases, gantries, heads, axes, ANC units and holes, cameras and tray
 * feeder units. Each record's constructor allocates its nested fPosXY objects, so those fields are
 * never null. ClearMachineData empties every list of the shared global instance in place.
 */
using System.Collections;
using System.Windows;

namespace Optimizer
{
    /// <summary>
    /// Each list holds the records of one kind; ArrayList accepts any object, so readers must cast
    /// elements back and fail with InvalidCastException on a mismatched type.
    /// </summary>
    class CMachineData
    {
        public ArrayList m_ArVersion = new ArrayList();
        public ArrayList m_ArNozzle = new ArrayList();
        public ArrayList m_ArFeeder = new ArrayList();
        public ArrayList m_ArMachineType = new ArrayList();
        public ArrayList m_ArFeederBase = new ArrayList();
        public ArrayList m_ArPCB = new ArrayList();
        public ArrayList m_ArGantry = new ArrayList();
        public ArrayList m_ArHead = new ArrayList();
        public ArrayList m_ArAxis = new ArrayList();
        public ArrayList m_ArANC = new ArrayList();
        public ArrayList m_ArAncHole = new ArrayList();
        public ArrayList m_ArCamera = new ArrayList();
        public ArrayList m_ArTFU = new ArrayList();

        /// <summary>
        /// Although static, this works only on Global.g_MachineData, not on any other CMachineData
        /// object, and it covers all thirteen lists. Lists are emptied in place rather than
        /// replaced, so any code holding a reference to one of them also sees it empty.
        /// </summary>
        public static void ClearMachineData()
        {
            Global.g_MachineData.m_ArVersion.Clear();
            Global.g_MachineData.m_ArNozzle.Clear();
            Global.g_MachineData.m_ArFeeder.Clear();
            Global.g_MachineData.m_ArMachineType.Clear();
            Global.g_MachineData.m_ArFeederBase.Clear();
            Global.g_MachineData.m_ArPCB.Clear();
            Global.g_MachineData.m_ArGantry.Clear();
            Global.g_MachineData.m_ArHead.Clear();
            Global.g_MachineData.m_ArAxis.Clear();
            Global.g_MachineData.m_ArANC.Clear();
            Global.g_MachineData.m_ArAncHole.Clear();
            Global.g_MachineData.m_ArCamera.Clear();
            Global.g_MachineData.m_ArTFU.Clear();
        }
    }

    class LCFVersion
    {
        public int versionNo;
    }

    class LCFNozzleType
    {
        public int nozzleID;
        public string nozzleName = string.Empty;
    }

    class LCFFeeder
    {
        public int feederNo;
        public string feederName = string.Empty;
        public int feederType;
        public int tapeWidthID;
        public float leftWidth;
        public float rightWidth;
        /// <summary>
        /// pickUpCenter is allocated in the constructor, so a new feeder record has it non-null at
        /// 0, 0.
        /// </summary>
        public fPosXY pickUpCenter;

        public LCFFeeder()
        {
            pickUpCenter = new fPosXY();
        }

    }

    class LCFMachineType
    {
        public int machineID;
        public string machineName = string.Empty;
        public int gantryType;
        public int avMirror;
        public int removeRearAnc;
        public int removeRearCamera;
        public float movingZMargin;
        public float movingYMargin;
        public float lowerLimit;
        public float upperLimit;
        public int zPickDownSpeed;
        public int zAncDownSpeed;
        public int zAncUpSpeed;

    }

    class LCFFeederBase
    {
        public int machineID;
        /// <summary>
        /// Unlike the other int fields, three lane fields carry non-zero defaults. A new base keeps
        /// 20 front lanes and first numbers 1 and 51 until they are assigned, while totalRearLane,
        /// lanePitch and the Z heights stay at 0.
        /// </summary>
        public int totalFrontLane = 20;
        public int frontLaneFirstNo = 1;
        public int rearLaneFirstNo = 51;
        public int totalRearLane;
        public float lanePitch;
        public fPosXY frontLaneORG;
        public fPosXY rearLaneORG;
        public float pickUpZ;
        public float pickDownZ;
        public float feederMarginX;

        public LCFFeederBase()
        {
            frontLaneORG = new fPosXY();
            rearLaneORG = new fPosXY();
        }
    }

    class LCFPCBBase
    {
        public int machineID;
        public fPosXY frontPCBORG;
        public fPosXY rearPCBORG;
        public float pcbZ;

        public LCFPCBBase()
        {
            frontPCBORG = new fPosXY();
            rearPCBORG = new fPosXY();
        }
    }

    class LCFGantry
    {
        public int machineID;
        public int headSide;
        public fPosXY waitPos;

        public LCFGantry()
        {
            waitPos = new fPosXY();
        }
    }

    class LCFHead
    {
        public int machineID;
        public int headSide;
        public int headNo;
        public int headType;
        public int rAxisNo;
        public fPosXY offSet;
        public int cameraComp;
        public int inspectComp;
        public int frontModCamID;
        public int rearModCamID;

        /// <summary>
        /// offSet is allocated here, so a new head has a zero offset rather than null.
        /// </summary>
        public LCFHead()
        {
            offSet = new fPosXY();
        }
    }

    class LCFAxis
    {
        public int machineID;
        public int axisID;
        public float maxSpeed;
        public float accelTime;
        public float jerkTime;
        public float delay;
    }

    class LCFAnc
    {
        public int machineID;
        public int ancNo;
        public int ancType;
        public int side;
        public fPosXY holeSize;
        public float ancZ;
        public float attachDelay;
        public float detachDelay;

        /// <summary>
        /// holeSize is allocated here, so a new ANC record has a non-null size of 0 by 0.
        /// </summary>
        public LCFAnc()
        {
            holeSize = new fPosXY();
        }
    }

    class LCFAncHole
    {
        public int machineID;
        public int ancNo;
        public int holeNo;
        public fPosXY ancPos;

        public LCFAncHole()
        {
            ancPos = new fPosXY();
        }
    }

    class LCFCamera
    {
        public int machineID;
        public int cameraNo;
        public int side;
        public int module;
        public int compType;
        public fPosXY cameraPos;
        public fPosXY cameraSize;
        public float cameraZ_Gen;
        public float cameraZ_Prec;
        public float captureDelay;

        public LCFCamera()
        {
            cameraPos = new fPosXY();
            cameraSize = new fPosXY();
        }
    }

    class LCFTFU
    {
        public int machineID;
        public int tfuNo;
        /// <summary>
        /// firstNo starts at 101, the only non-zero default in this record; totalTray and every
        /// offset, speed and timing field start at 0.
        /// </summary>
        public int firstNo = 101;
        public int side;
        public int totalTray;
        public fPosXY org;
        public float sizeX;
        public float yOffset;
        public float zOffset;
        public float zPitch;
        public float ySpeed;
        public float yAccelTime;
        public float yDelayTime;
        public float zSpeed;
        public float zAccelTime;
        public float zDelayTime;

        public LCFTFU()
        {
            org = new fPosXY();
        }
    }
}
