/*
 * Fixed numeric bounds for anchor holes and for belt and tray feeder slots.
 */
namespace Optimizer
{
    enum ANCHOLE {
        NOT_USE = 0x00,
        SATRT = 0x01,
        END = 0x06
    }

    enum FEEDERSLOT {
        START = 1,
        END = 20,
        TRAYSTART = 101,
        TRAYEND = 106
    }
}
