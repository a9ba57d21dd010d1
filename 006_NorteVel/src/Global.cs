/*
 * Shares the main form, job, protocol, socket, database and view objects as static fields, and
 * provides helpers that show modal dialogs on the main form's thread. Each dialog helper keeps its
 * open dialog in a static field, returns early while that field is set, shows the dialog through
 * Invoke, then disposes it and clears the field. CheckConnection tests Define's socket and network
 * flags and shows an error when either is off.
 */
using System.Windows.Forms;
using System.Collections;

namespace NorteVel
{
    partial class Global
    {
        /// <summary>
        /// Stays null until assigned. Both dialog helpers call methods on it, so it has to be set
        /// first.
        /// </summary>
        public static Main    g_MainForm = null;

        public static JobData g_JobData = null;

        public static ClimberJobData g_ClmJobData = null;

        public static CProtocols g_Protocols = null;

        public static CSocketManager g_Socket = null;

        public static ProdState   prodstate = new ProdState();

        public static ProdSetting prodset = new ProdSetting();

        public static ErrorDisplay g_InterruptMsg = null;

        public static CProtocols g_Interruptprotocol = null;

        public static PIC g_PIC = null;

        public static PickPIC g_PickPIC = null;

        public static CDBHandler g_DB = new CDBHandler();
        public static CDBRemote g_RemoteDB = new CDBRemote();

        public static EditMark g_EditMark = null;

        public static MarkInspection g_MarkInsp = null;

        public static UCVision g_Vision = null;

        public static bool g_IsTempDock = false;

        public static bool g_IsReferencePoint = false;

        public static float g_SOPHeight = 0;

        public static float g_ALHeight = 0;

        public static bool g_isUpdate = false;

        /// <summary>
        /// 20 by 2000 ints, 40000 elements, all zero at start.
        /// </summary>
        public static int[,] g_ArStepDisp = new int[20, 2000];

        public static ArrayList g_ArDeviceInfo = new ArrayList();
        public static ArrayList g_ArDrawDevice = new ArrayList();
        public static ArrayList g_ArFiducialInfo = new ArrayList();
        public static ArrayList g_ArDrawFiducial = new ArrayList();
        public static ArrayList g_ArDeviceArea = new ArrayList();
        public static ArrayList g_ArDeviceAreaInfo = new ArrayList();

        public static CPCB g_PCB = null;

        public static PartInspection g_PartInspection = null;

       
        /// <summary>
        /// Non-null only while MessageOpen is showing its dialog.
        /// </summary>
        static private Message message;

        public static CPCBOrigin g_Origin;


        //전역함수 모음 : Start
        public static bool MessageOpen(string msg, int type = 2)
        {
            // Runs before the busy check, so even a rejected call hides the loading display.
            g_MainForm.HideLoading();
            // A second concurrent call returns false, the same result as a dialog not closed with
            // OK.
            if (message != null)
                return false;

            bool reVal = false;

            message = new Message();
            message.AlarmMessage(msg, type);
            // Invoke waits for the delegate to finish, so reVal is set before it is returned.
            g_MainForm.Invoke(new MethodInvoker(delegate ()
            {
                if (message.ShowDialog(g_MainForm) == DialogResult.OK)
                    reVal = true;
            }));

            message.Dispose();
            message = null;
            return reVal;
        }

        public static void InterruptMessageOpen(int type, int Code)
        {
            // Unlike MessageOpen, the busy check comes first, so a rejected call leaves the
            // loading display as it is.
            if (g_InterruptMsg != null)
                return;

            g_MainForm.HideLoading();
            g_InterruptMsg = new ErrorDisplay();
            g_InterruptMsg.SetInit(type);
            g_InterruptMsg.SetMessage(CFileHandler.ReadMessage(Code));
            g_MainForm.Invoke(new MethodInvoker(delegate ()
            {
                g_InterruptMsg.ShowDialog(g_MainForm);
            }));
            // Clearing the field afterwards lets the next interrupt open its dialog.
            g_InterruptMsg.Close();
            g_InterruptMsg.Dispose();
            g_InterruptMsg = null;
        }

        // 서버 통신 체크
        public static bool CheckConnection()
        {
            if (!Define.SocketClientState || !Define.NetWorkState)
            {
                MessageOpen(GlobalLocalization.GetString("Server.Check"), Define.M_ERROR);
                return false;
            }
            return true;
        }
        //전역함수 모음 : End
    }
}
