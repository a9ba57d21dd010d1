/*
 * Named categories VERSION through SEQUENCE take the default values 0 to 11, and UNKNOWN is last
 * at 12.
 */
namespace Optimizer
{
    // Job Filter
    enum JOBFILTER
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
}
