namespace NorteVel
{
    public partial class Define
    {
        /// <summary>
        /// Alarm dialog kinds for Global.MessageOpen: 1 asks Yes/No, 2 shows an error with OK.
        /// </summary>
        public const int M_YESNO = 1;
        public const int M_ERROR = 2;

        /// <summary>
        /// Button sets of the alarm dialog, passed where MessageOpen takes its kind.
        /// </summary>
        public static class eMsgBtns
        {
            public const int eYESNO = M_YESNO;
            public const int eOK = M_ERROR;
        }

        /// <summary>
        /// First integer of an interrupt message. The value is also the ErrorDisplay button set
        /// (SetInit) the prompt opens with; 0 is a normal result and goes to the main window.
        /// ManualMsg is 1 so that a V4065/V4075/V4085 status 1 (recognition failed, ask the
        /// operator) is passed on to the main window's Confirm rather than prompted here.
        /// </summary>
        public enum ErrorType
        {
            Normal = 0,
            ManualMsg = 1,          // Resume / Reset
            CallHelper = 2,         // Yes / No / Reset
            AlarmOccur = 3,         // Step / Auto / Reset
            EmgStop = 4,
            MovingError = 5,
            ToolStop = 7,           // Step / Auto / Reset / Next / Previous
            AutoEnd = 8,            // Ok
            ToolError = 10,         // Retry: Yes / No / Reset
            ToolLifeOver = 11,      // opened as 6: Step / Auto / Reset / Cycle / Block / Board
            AirPressure = 12,       // Ok
        }

        /// <summary>
        /// Tower lamp state reported to the remote production table (0 idle, 1 running).
        /// </summary>
        public enum LampState
        {
            IDLE = 0,
            GREEN = 1,
            RED = 2,
            BLACK = 3,
        }

        /// <summary>
        /// RunMode values: 0 and 1 are running (Main.cs), 3 is idle.
        /// </summary>
        public enum RunModeType
        {
            P1_Init = 0,
            P1_Ready = 1,
        }

        public enum USE
        {
            No = 0,
            Yes = 1,
        }
    }
}
