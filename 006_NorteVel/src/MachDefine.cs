/*
 * Declares plain enumerations for machine run state, run mode, table choice, socket status, feeder
 * index ranges, tray edit state, status bar slots and job sections; it holds no logic.
 */
namespace NorteVel
{
    /// <summary>
    /// Values count up from NOTREADY = 0, so FINISH is 8.
    /// </summary>
    enum RUNSTATE
    {
      NOTREADY = 0,
      READY,
      WORK ,
      WAIT ,
      IDLE ,
      RUNERROR,
      STOP ,
      PAUSE ,
      FINISH,
    }

    enum RUNTYPE
    {
       RUN_STOP = 0,
       RUN_PAUSE,
       RUN_DRYRUN,
       RUN_REALRUN,
       RUN_BYPASS,
    }

    enum TableDefine
    {
        T_AUTO = 0,
        TABLE1,
        TABLE2,
        T_NONE,
    }

    enum SOCKETSTATUS
    {
        DISCONNECT = 0,
        CONNECT,
        WAIT,
    }

    /// <summary>
    /// Paired start and end members bound index ranges, e.g. front feeders span 1 through 20; every
    /// rear member is -1, so they all compare equal.
    /// </summary>
    enum CALDETORFeeder
    {
        S_F_FD_S = 1,                                      // Front Feeder Start 
        S_F_FD_E = 20,                                     // Front Feeder End
        S_R_FD_S = -1,
        S_R_FD_E = -1,
        S_F_TSU_TF_S = 101,
        S_F_TSU_TF_E = 106,
        S_R_TSU_TF_S = -1,
        S_R_TSU_TF_E = -1,
    }

    enum TRAYSTATE
    {
        KNOWN = 0,
        ADD,                              // 추가
        EDIT,                             // 수정
    }

    enum STATUSBAR
    {
        JOB = 0,
        REMOTE,
        SOCKET,
        MACHINE,
        VERSION,
    }

    enum CaldetorJobIndex
    {
        OPTION = 0,
        PCB,
        PICK,
        PLACE,
        ARRAY,
        FIDUCIAL,
        MARK,
        ETC,
        UNKNOWN,
    }
}
