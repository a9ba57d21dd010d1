namespace NorteVel
{
    /// <summary>
    /// Sections of a .prg job file, each between @START&lt;name&gt; and @END&lt;name&gt;; PCBINFO is PWBINFO.
    /// </summary>
    enum FilterIndex
    {
        USEDOPTION = 0,
        JOBNOTE,
        PCBINFO,
        PICKDATA,
        PLACEDATA,
        MARKDATA,
        PARAMETER,
        PARTDATA,
        DBINFO,
        CCS,
        SCS,
        BGA,
        CNN,
        ODD,
        STICK,
        TRAY,
        MARKEXTEN,
        PATTERN,
        FOXOPTION,
        PACKAGESIZE,
        UNKNOWN,
    }

    /// <summary>
    /// Sections of a .clm (optimizer) job file.
    /// </summary>
    enum ClmFilter
    {
        VERSION,
        WRITER,
        MACHINE,
        BOARD,
        ARRAY,
        FIDUCIAL,
        COMPONENT,
        LOCATION,
        NOZZLEARG,
        FEEDERARG,
        TRAYFEEDER,
        SEQUENCE,
        UNKNOWN
    }

    /// <summary>
    /// Tray kinds of PickData.Type, indexes into Define.FeederType ("Shuttle", "TF", "MTF").
    /// </summary>
    enum FeederType
    {
        TOP_TRAY = 9,
        TRAY = 10,
        BOTTOM_TRAY = 11,
    }

    /// <summary>
    /// PickData.ReelType, index into Define.ReelType.
    /// </summary>
    enum ReelType
    {
        TAPE = 0,
        EMBOSSED,
        ADHESIVED,
    }

    /// <summary>
    /// Tray shuttle kinds, in the order of Define.Shuttle.
    /// </summary>
    enum TSHUTTLE
    {
        SUCTION = 0,
        CLAMP,
        SUCTION_SMALL,
        SUCTION_LARGE,
    }

    enum MessageKind
    {
        MESSAGE_YESNO = Define.M_YESNO,
        MESSAGE_ERROR = Define.M_ERROR,
    }

    /// <summary>
    /// View IDs given to the camera display library, one per mark camera.
    /// </summary>
    enum VISION_VIEW_ID
    {
        MARK1_VIEW = 1,
        MARK4_VIEW = 4,
    }

    /// <summary>
    /// The three command numbers of a message frame sent to the controller.
    /// </summary>
    enum eCommandLine
    {
        Line1 = 1,
    }

    enum eCommandID
    {
        DEFAULT = 0,
    }

    enum eCommandType
    {
        DEFAULT = 0,
    }
}
