/*
 * Hosts two black panels in a split container, each passed by window handle to the external
 * CaldeTorVision library, which draws one camera display into it; a toolbar controls rulers,
 * overlay colors, per-camera zoom, split orientation, undocking and network monitoring.
 * Create_Vision decides from Define.myID, Define.NetWorkState and the monitor toggle whether both
 * displays are created or released. UpdateData_Vision syncs toolbar state and pushes panel size,
 * zoom, ruler and viewer flags to one or both displays. Every library display call is skipped
 * while Define.bSimul is true.
 */
using System;
using System.Windows.Forms;

namespace NorteVel
{
    public partial class UCVision : UserControl
    {
        /// <summary>
        /// Supplies m_viewInfo entries 0 and 1, whose id, gantryNo and camNo bind the library
        /// displays to panelVision1 and panelVision2 respectively.
        /// </summary>
        CaldeTorVision scv = new CaldeTorVision();

        public bool m_isDockingMode = true;
        public bool m_isNetworkViewer;
        public bool m_isNetworkMoritor;
        public bool m_isDrawRuler = true;

        /// <summary>
        /// One zoom factor per display, indexed by toolStripComboCamera.SelectedIndex (0 for
        /// panelVision1, 1 for panelVision2); Create_Vision resets both to 1.0 and zoom-down never
        /// goes below 1.0.
        /// </summary>
        public double[] m_zoomRate = new double[2];

        public UCVision()
        {
            InitializeComponent();

            // These defaults are partly rewritten by Create_Vision from the fields, so the fields
            // are what ultimately drive the toolbar state.
            toolStripUnDock.Enabled = m_isDockingMode;
            
            splitContainer1.Orientation = Orientation.Vertical;
            toolStripOriV.Checked       = true;
            toolStripOriH.Checked       = false;

            toolStripRulerOn.Checked    = true;
            toolStripRulerOff.Checked   = false;

            toolStripLocalView.Enabled = false;
            toolStripNetworkView.Enabled = false;

            toolStripLocalView.Visible = false;
            toolStripNetworkView.Visible = false;
            
            Create_Vision();
        }

        public void SetDock()
        {
            // The handler ignores its arguments, so passing nulls is fine; it does nothing once
            // m_isDockingMode is false.
            toolStripButton1_Click(null, null);
        }

        public void Create_Vision()
        {
            // Example: with myID 2 and the monitor on, isCreate may end false when NetWorkState is
            // false, yet the release branch also needs the monitor off, so the displays are still
            // created; with the monitor off they are always released.
            bool isCreate = true;
            if (Define.myID == 1)
            {
                m_isNetworkViewer = false;
                isCreate = true;

                m_isNetworkMoritor = false;
            }
            else
            {
                m_isNetworkViewer = true;

                if (Define.NetWorkState == true)
                {
                    isCreate = true;
                }
                else
                {
                    isCreate = false;
                }
            }

            // UI update
            toolStripUnDock.Enabled = m_isDockingMode;
            
            toolStripRulerOn.Checked    = m_isDrawRuler;
            toolStripRulerOff.Checked   = !m_isDrawRuler;

            toolStripStartV.Enabled = !m_isNetworkViewer;
            toolStripStopV.Enabled = !m_isNetworkViewer;

            toolStripMoritor.Enabled    = m_isNetworkViewer;
            toolStripMoritor.Checked    = m_isNetworkMoritor;

            // Resets the combo and both zooms so the label shows "x1.0"; the label is written
            // explicitly because SelectedIndexChanged does not fire when the index is already 0.
            toolStripComboCamera.SelectedIndex = 0;
            m_zoomRate[0] = 1.0;
            m_zoomRate[1] = 1.0;
            toolStripZoomLabel.Text = "x" + string.Format("{0:#.0}", m_zoomRate[toolStripComboCamera.SelectedIndex]);

            if (Define.myID != 1)
            {
                if (!toolStripMoritor.Checked)
                {
                    isCreate = false;
                }
            }
            
            if ((isCreate == false) && (m_isNetworkMoritor == false) && (Define.bSimul == false))
            {

                CaldeTorVision.fnDllRelease(scv.m_viewInfo[0].id);
                CaldeTorVision.fnDllRelease(scv.m_viewInfo[1].id);

                return;
            }

            if (Define.bSimul == false)
            {
                // Each display gets its panel's handle and current size plus a share path built
                // from Define.socketIP, "\\<ip>\Shared\Vision".
                CaldeTorVision.fnDllCreateDisplay((IntPtr)panelVision1.Handle, scv.m_viewInfo[0].id, scv.m_viewInfo[0].gantryNo, scv.m_viewInfo[0].camNo, panelVision1.Width, panelVision1.Height, m_zoomRate[0], (bool)m_isDrawRuler, (bool)m_isNetworkViewer, @"\\" + Define.socketIP + "\\Shared\\Vision");
                CaldeTorVision.fnDllCreateDisplay((IntPtr)panelVision2.Handle, scv.m_viewInfo[1].id, scv.m_viewInfo[1].gantryNo, scv.m_viewInfo[1].camNo, panelVision2.Width, panelVision2.Height, m_zoomRate[1], (bool)m_isDrawRuler, (bool)m_isNetworkViewer, @"\\" + Define.socketIP + "\\Shared\\Vision");
            }
        }

        /// <summary>
        /// type selects the target: 0 updates both displays, 1 only panelVision1, 2 only
        /// panelVision2; other values only refresh the toolbar.
        /// </summary>
        public void UpdateData_Vision(int type)
        {
            // toolStripButton1_Click keeps this flag true while it creates VisionForm and calls
            // DockVisionClear, so any update arriving in that span does nothing.
            if (Global.g_IsTempDock == true)
            {
                return;
            }
            if (Define.myID == 1)
            {
                m_isNetworkViewer = false;
                m_isNetworkMoritor = false;
            }
            else
            {
                // For any myID other than 1, m_isNetworkMoritor is left as toggled by the monitor
                // menu item.
                m_isNetworkViewer = true;
            }

            // UI update
            toolStripUnDock.Enabled     = m_isDockingMode;

            toolStripRulerOn.Checked    = m_isDrawRuler;
            toolStripRulerOff.Checked   = !m_isDrawRuler;

            toolStripStartV.Enabled = !m_isNetworkViewer;
            toolStripStopV.Enabled = !m_isNetworkViewer;

            toolStripMoritor.Enabled    = m_isNetworkViewer;
            toolStripMoritor.Checked = m_isNetworkMoritor;

            // Shows the zoom of the selected camera; "#.0" formats 1.2 as "1.2", giving "x1.2".
            toolStripZoomLabel.Text = "x" + string.Format("{0:#.0}", m_zoomRate[toolStripComboCamera.SelectedIndex]);

            if (type == 0)
            {
                if (Define.bSimul == false)
                {
                    CaldeTorVision.fnDllUpdateDisplay(scv.m_viewInfo[0].id, panelVision1.Width, panelVision1.Height, m_zoomRate[0], (bool)m_isDrawRuler, (bool)m_isNetworkViewer, @"\\" + Define.socketIP + "\\Shared\\Vision");
                    CaldeTorVision.fnDllUpdateDisplay(scv.m_viewInfo[1].id, panelVision2.Width, panelVision2.Height, m_zoomRate[1], (bool)m_isDrawRuler, (bool)m_isNetworkViewer, @"\\" + Define.socketIP + "\\Shared\\Vision");
                }
            }
            else if (type == 1)
            {
                if (Define.bSimul == false)
                {
                    CaldeTorVision.fnDllUpdateDisplay(scv.m_viewInfo[0].id, panelVision1.Width, panelVision1.Height, m_zoomRate[0], (bool)m_isDrawRuler, (bool)m_isNetworkViewer, @"\\" + Define.socketIP + "\\Shared\\Vision");
                }
            }
            else if (type == 2)
            {
                if (Define.bSimul == false)
                {
                    CaldeTorVision.fnDllUpdateDisplay(scv.m_viewInfo[1].id, panelVision2.Width, panelVision2.Height, m_zoomRate[1], (bool)m_isDrawRuler, (bool)m_isNetworkViewer, @"\\" + Define.socketIP + "\\Shared\\Vision");
                }
            }
        }

        private void panelVision1_Resize(object sender, EventArgs e)
        {
            // Exceptions are discarded, including the index error raised while the combo still has
            // no selection (SelectedIndex -1 into m_zoomRate), so a resize never surfaces an
            // error.
            try
            {
                UpdateData_Vision(1);
            }
            catch
            {
                // Nothing
            }
        }

        private void panelVision2_Resize(object sender, EventArgs e)
        {
            try
            {
                UpdateData_Vision(2);
            }
            catch
            {
                // Nothing
            }
        }

        private void toolStripRulerOn_Click(object sender, EventArgs e)
        {
            m_isDrawRuler = true;

            UpdateData_Vision(0);
        }

        private void toolStripRulerOff_Click(object sender, EventArgs e)
        {
            m_isDrawRuler = false;

            UpdateData_Vision(0);
        }

        /// <summary>
        /// Undocks: opens a VisionForm, clears the docked vision through the main form, then
        /// disables further undocking on this control via UseDock(false).
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (m_isDockingMode == true)
            {
                Global.g_IsTempDock = true;

                VisionForm f = new VisionForm();
                Global.g_MainForm.edit.DockVisionClear();
                Global.g_IsTempDock = false;

                UseDock(false);
                f.Show();
            }
        }

        /// <summary>
        /// Both the toolbar button and the mode flag follow the flag, so the undock button is
        /// usable only while in docking mode.
        /// </summary>
        public void UseDock(bool flag)
        {
            toolStripUnDock.Enabled = flag;
            
            m_isDockingMode= flag;
        }

        /// <summary>
        /// Only the split layout and the check marks change; the displays adapt through the panel
        /// Resize handlers.
        /// </summary>
        private void toolStripOriV_Click(object sender, EventArgs e)
        {
            splitContainer1.Orientation = Orientation.Vertical;
            toolStripOriV.Checked = true;
            toolStripOriH.Checked = false;
        }

        private void toolStripOriH_Click(object sender, EventArgs e)
        {
            splitContainer1.Orientation = Orientation.Horizontal;
            toolStripOriV.Checked = false;
            toolStripOriH.Checked = true;
        }

        private void toolStripStartV_Click_1(object sender, EventArgs e)
        {
            // Start and Stop differ only in the first argument passed to fnDllStartVision.
            if (Define.bSimul == false)
            {
                CaldeTorVision.fnDllStartVision(false, true);
            }
        }

        private void toolStripStopV_Click_1(object sender, EventArgs e)
        {
            if (Define.bSimul == false)
            {
                CaldeTorVision.fnDllStartVision(true, true);
            }
        }

        private void toolStripTextColor_Click(object sender, EventArgs e)
        {
            // The color call runs even in simulation; both displays are refreshed only when it
            // returns true and simulation is off.
            if (CaldeTorVision.fnDllOverlayColor(0) == true)
            {
                if (Define.bSimul == false)
                {
                UpdateData_Vision(0);
            }
        }
        }

        private void toolStripRulerColor_Click(object sender, EventArgs e)
        {
            // Unlike the text color, no display refresh follows this call.
            if (Define.bSimul == false)
            {
                CaldeTorVision.fnDllOverlayColor(1);
            }
        }

        private void toolStripSetTimer_Click(object sender, EventArgs e)
        {
            // The dialog starts from the library's current timer value for the present viewer
            // mode; the new time is applied only on OK outside simulation, and the dialog is
            // closed and disposed in every case.
            VisionTimer f = new VisionTimer(m_isNetworkViewer, CaldeTorVision.fnDllGetImageTimer(m_isNetworkViewer));

            if (f.ShowDialog() == DialogResult.OK)
            {
                if (Define.bSimul == false)
                {
                    CaldeTorVision.fnDllSetImageTimer(m_isNetworkViewer, f.GetTime());
                }
            }

            f.Close();
            f.Dispose();
        }

        private void toolStripNetworkView_Click(object sender, EventArgs e)
        {
            m_isNetworkViewer = true;

            UpdateData_Vision(0);
        }

        private void toolStripLocalView_Click(object sender, EventArgs e)
        {
            m_isNetworkViewer = false;
            
            UpdateData_Vision(0);
        }

        private void toolStripMoritor_Click(object sender, EventArgs e)
        {
            // Create_Vision re-evaluates the monitor state and either creates or releases both
            // displays.
            m_isNetworkMoritor = !m_isNetworkMoritor;

            Create_Vision();
        }

        private void toolStripZoomUP_Click(object sender, EventArgs e)
        {
            // Example: 1.0 becomes 1.2; there is no upper limit, and the display matching the
            // selected camera (index + 1) is refreshed.
            m_zoomRate[toolStripComboCamera.SelectedIndex] += 0.2;

            UpdateData_Vision(toolStripComboCamera.SelectedIndex + 1);
        }

        private void toolStripZoomDown_Click(object sender, EventArgs e)
        {
            // Already at the minimum, so nothing changes and no refresh is sent.
            if (m_zoomRate[toolStripComboCamera.SelectedIndex] == 1.0)
            {
                return;
            }
            m_zoomRate[toolStripComboCamera.SelectedIndex] -= 0.2;

            // Repeated 0.2 steps in floating point can land slightly off 1.0, so anything below
            // 1.0 is clamped to exactly 1.0.
            if (m_zoomRate[toolStripComboCamera.SelectedIndex] < 1.0)
            {
                m_zoomRate[toolStripComboCamera.SelectedIndex] = 1.0;
            }

            UpdateData_Vision(toolStripComboCamera.SelectedIndex + 1);
        }

        private void toolStripComboCamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the label follows the camera choice; zoom values are kept separately per
            // camera.
            toolStripZoomLabel.Text = "x" + string.Format("{0:#.0}", m_zoomRate[toolStripComboCamera.SelectedIndex]);
        }// private void toolStripComboCamera_SelectedIndexChanged(object sender, EventArgs e)
    }// public partial class UCVision : UserControl
}
