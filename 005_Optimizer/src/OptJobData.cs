/*
 * Holds a job as plain data records. CJobData groups one untyped ArrayList per record kind, and
 * the Clm classes are field-only records for machines, boards, arrays, fiducials, components,
 * locations, nozzles, feeders, tray feeders and sequence steps. Constructors allocate every nested
 * position or size object, so those fields are never null on a new record, and string fields start
 * empty rather than null. Code reading the lists casts each element back to its record type.
 */
using System.Collections;


namespace Optimizer
{
    class CJobData
    {
        /// <summary>
        /// m_Version and m_Writer are created here; the lists come from their field initializers,
        /// so a new job starts with every list empty.
        /// </summary>
        public CJobData()
        {
            m_Version = new ClmVersion();
            m_Writer = new ClmWriter();
        }
        public ClmVersion m_Version;
        public ClmWriter m_Writer;
        public ArrayList arMachine = new ArrayList();
        public ArrayList arBoard = new ArrayList();
        public ArrayList arArray = new ArrayList();
        public ArrayList arFid = new ArrayList();
        /// <summary>
        /// CComponet casts every element of arComp and arTrayComp to ClmComponent, so these two
        /// lists must hold only that type. ArrayList itself accepts any object, so a wrong type
        /// fails only when the list is read.
        /// </summary>
        public ArrayList arComp = new ArrayList();
        public ArrayList arTrayComp = new ArrayList();
        public ArrayList arLocation = new ArrayList();
        public ArrayList arTrayLocation = new ArrayList();
        public ArrayList arNoz = new ArrayList();
        public ArrayList arFeed = new ArrayList();
        public ArrayList arTF = new ArrayList();
        public ArrayList arSeq = new ArrayList();
    }

    class ClmVersion
    {
        public int versionNo;
    };

    class ClmWriter
    {
        public int writeType;
    }

    class ClmMachine
    {
        public int machineNo;
        public string machineTypeName = string.Empty;
        
    }

    class ClmBoard
    {
        public int pcbID;
        public string boardName = string.Empty;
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

    class ClmFiducial
    {
        public int pcbID;
        public int fidNo;
        public int fidType;
        public fPosXY pos;
        public fPosXY size;
        public string locName = string.Empty;

        public ClmFiducial()
        {
            pos = new fPosXY();
            size = new fPosXY();
        }

    }


    class ClmComponent
    {
        public int nozzleTypeNo;
        public int feederType;
        /// <summary>
        /// feederID is passed to CFeeder.GetAssignmentSlotCount when the count lists are built.
        /// </summary>
        public int feederID;
        public int reelType;
        public int cameraType;
        public int inspectType;
        public int simulPickup;
        public int cameraPos;
        public int wastePos;
        public int use;
        public int maxFeeder;
        public int machineFlag;
        public int heightGroup;
        /// <summary>
        /// size.Z is the height key of CComponet's ascending size sorts.
        /// </summary>
        public fSizeXYZ size;
        public float supplyR;
        public float pickupDelay;
        public float mountDelay;
        public int mountCount;
        /// <summary>
        /// distance is the descending sort key of the count lists; mountCount is carried along as
        /// placeCount.
        /// </summary>
        public float distance;
        public int LaneNo;
        public string partName = string.Empty;
        public string packageName = string.Empty;

        /// <summary>
        /// The three speed levels start at 1 rather than the zero default of the other int fields.
        /// </summary>
        public int xySpeedLv = 1;
        public int zSpeedLv = 1;
        public int rSpeedLv = 1;

        public ClmComponent()
        {
            size = new fSizeXYZ();
        }
    }

    /// <summary>
    /// The position and size types are classes, not structs: assigning one record's pos or size to
    /// another field shares a single object, so a change through either reference shows in both.
    /// </summary>
    class fPosXY
    {
        public float x;
        public float y;
    }

    class fSizeXYZ
    {
        public float X;
        public float Y;
        public float Z;
    }

    class fPosXYR
    {
        public float x;
        public float y;
        public float r;
    }

    class fPosXYZR
    {
        public float x;
        public float y;
        public float z;
        public float r;
    }

    class ClmLocation
    {
        public int pcbID;
        public int locNo;
        public string locName = string.Empty;
        public string partName = string.Empty;
        public fPosXYR pos;
        public int blockNo;
        public int exe;
        public int preMachineNo;
        public fPosXY transPos;
        public float camInsepctDistance;

        /// <summary>
        /// Both nested positions are allocated here, so pos and transPos are never null on a new
        /// location.
        /// </summary>
        public ClmLocation()
        {
            pos = new fPosXYR();
            transPos = new fPosXY();
        }
    }

    class ClmNozzleArg
    {
        public int machineNo;
        public int ancNo;
        public int holeNo;
        public int status;
        public int nzTypeID;
    }

    class ClmFeederArg
    {
        public int machineNo;
        public int side;
        public int laneNo;
        public string compID = string.Empty;
        public int status;
    }

    class ClmTrayFeeder
    {
        public int machineNo;
        public int tfID;
        public int trayNo;
        public string compID = string.Empty;
        public int status;
    }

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
    }
    
}
