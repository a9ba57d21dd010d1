namespace Optimizer
{
    // LCF Filter
    enum LCFFILTER
    {
        VERSION,            // LsfImportVersion 
        NOZZLETYPE,         // NozzleType
        FEEDER,             // Feeder
        MACHINETYPE,        // MachineType
        FEEDERBASE,         // FeederBase
        PCBBASE,            // PcbBase
        GANTRY,             // Gantry
        HEAD,               // Head
        AXIS,               // Axis
        ANC,                // Anc
        ANCHOLE,            // AncHole
        CAMERA,             // Camera
        TFU,                // Tfu
        UNKNOWN
    }
}
