/*
 * Binds the exported functions of the native CaldeTorDisplay.dll through Cdecl platform invoke and
 * keeps a two-entry table describing which views to show. The constructor fills that table with
 * view ids, gantry numbers and camera numbers. fnDllCreateDisplay takes those same three values
 * together with a window handle. The update, overlay, timer and release calls then address a view
 * by its id alone.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NorteVel
{
    class CaldeTorVision
    {
        #region DLL Import

        /// <summary>
        /// Plain value type, so each array slot starts with all fields zero until the constructor
        /// assigns them.
        /// </summary>
        public struct VIEW_INFO
        {
            public int id;
            public int gantryNo;
            public int camNo;
        }
        /// <summary>
        /// Sized to exactly two views; the constructor fills index 0 and index 1 and nothing else.
        /// </summary>
        public VIEW_INFO[] m_viewInfo = new VIEW_INFO[2];

        public const int WM_VISION_STYSTEM_END = 2034;

        /// <summary>
        /// By default the bool parameters marshal as 4-byte Win32 BOOL values and serverIP as an
        /// ANSI string, so the native signature must match those sizes.
        /// </summary>
        [DllImport("CaldeTorDisplay.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool fnDllCreateDisplay(IntPtr hWnd, int viewID, 
                                                     int Grantry, int CameraNo, int cWidth, int cHeight, double zoomRate, 
                                                     bool isDrawRuler, bool isNetworkViewer, string serverIP);

        /// <summary>
        /// Unlike the create and update calls, this one reports its outcome as an int rather than a
        /// bool.
        /// </summary>
        [DllImport("CaldeTorDisplay.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int fnDllStartVision(bool isStopVision, bool errMsg);

        [DllImport("CaldeTorDisplay.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void fnDllCloseStatusDlg();

        [System.Runtime.InteropServices.DllImport("CaldeTorDisplay.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void fnDllRelease(int viewID);

        [System.Runtime.InteropServices.DllImport("CaldeTorDisplay.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void fnDllOverlayText(int viewID, string str);

        [System.Runtime.InteropServices.DllImport("CaldeTorDisplay.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool fnDllOverlayColor(int type);

        [System.Runtime.InteropServices.DllImport("CaldeTorDisplay.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void fnDllSetImageTimer(bool isNetworkViewer, int time);

        [System.Runtime.InteropServices.DllImport("CaldeTorDisplay.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int fnDllGetImageTimer(bool isNetworkViewer);

        [System.Runtime.InteropServices.DllImport("CaldeTorDisplay.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool fnDllUpdateDisplay(int viewID, int cWidth, int cHeight, double zoomRate,
                                                     bool isDrawRuler, bool isNetworkViewer, string serverIP);
        #endregion

        public CaldeTorVision()
        {
            // Entry 0 maps MARK1_VIEW to gantry 0, camera 1, and entry 1 maps MARK4_VIEW to gantry
            // 0, camera 4.
            m_viewInfo[0].id = (int)VISION_VIEW_ID.MARK1_VIEW;
            m_viewInfo[0].gantryNo = 0;
            m_viewInfo[0].camNo = 1;
            m_viewInfo[1].id = (int)VISION_VIEW_ID.MARK4_VIEW;
            m_viewInfo[1].gantryNo = 0;
            m_viewInfo[1].camNo = 4;
        }
    }
}
