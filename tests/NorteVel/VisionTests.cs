/*
 * Drives the vision view of the running NorteVel app through its toolbar items, then checks the
 * fields and control states the view is left in. Each test gets the shared view from a static
 * field, brings the edit panel to the front, and clicks items by name on the UI thread through
 * app.Ui. Modal dialogs are opened with BeginInvoke so the test thread is free to wait for them
 * with WaitOpen and then close them. The timer test puts the original value back, and the undock
 * test ends by docking the view again.
 */
using System;
using System.Windows.Forms;
using global::NorteVel;
using Xunit;
using static Robotics.Tests.NorteVel.PanelDriver;

namespace Robotics.Tests.NorteVel
{
    // The vision view of the edit screen (UCVision) on the camera display stand-in.
    public class VisionTests
    {
        /// <summary>
        /// Every test uses this one app instance, so the view's zoom, ruler, timer and docking
        /// state carry over from one test to the next.
        /// </summary>
        readonly NorteVelApp app = NorteVelApp.Instance;

        UCVision Vision()
        {
            // The field is static, so GetValue gets null as its target object.
            UCVision vision = (UCVision)typeof(Main).Assembly.GetType("NorteVel.Global").GetField("g_Vision").GetValue(null);
            app.Ui(() => app.Main.edit.BringToFront());
            return vision;
        }

        void Press(UCVision vision, string item)
        {
            // Get finds the toolbar item on the view by its name, and PerformClick runs on the UI
            // thread.
            app.Ui(() => Get<ToolStripItem>(vision, item).PerformClick());
        }

        [Fact]
        public void ToolbarStartsStopsZoomsAndSwitchesRulerAndColours()
        {
            UCVision vision = Vision();
            Press(vision, "toolStripStartV");
            Press(vision, "toolStripStopV");
            Press(vision, "toolStripTextColor");
            Press(vision, "toolStripRulerColor");

            Press(vision, "toolStripZoomUP");
            Press(vision, "toolStripZoomUP");
            // Starting from 1.0, two presses reaching 1.4 means 0.2 per press. The third argument
            // compares to 6 decimal places, so small floating-point drift in the sum still passes.
            Assert.Equal(1.4, vision.m_zoomRate[0], 6);
            Assert.Equal("x1.4", app.Ui(() => Get<ToolStripItem>(vision, "toolStripZoomLabel").Text));
            // Down never goes below 1.0.
            Press(vision, "toolStripZoomDown");
            Press(vision, "toolStripZoomDown");
            // At 0.2 a press, three presses from 1.4 would reach 0.8, so the third press is the
            // one that shows the floor.
            Press(vision, "toolStripZoomDown");
            Assert.Equal(1.0, vision.m_zoomRate[0], 6);
            Assert.Equal("x1.0", app.Ui(() => Get<ToolStripItem>(vision, "toolStripZoomLabel").Text));

            Press(vision, "toolStripRulerOff");
            Assert.False(vision.m_isDrawRuler);
            // The Off menu item carries the check mark while the ruler is hidden. Pressing On
            // clears it again, as asserted below.
            Assert.True(app.Ui(() => Get<ToolStripMenuItem>(vision, "toolStripRulerOff").Checked));
            Press(vision, "toolStripRulerOn");
            Assert.True(vision.m_isDrawRuler);
            Assert.False(app.Ui(() => Get<ToolStripMenuItem>(vision, "toolStripRulerOff").Checked));
        }

        [Fact]
        public void ImageTimerSetInTheDialogIsWhatTheDisplayGivesBack()
        {
            UCVision vision = Vision();
            // BeginInvoke is used because the dialog is modal. A synchronous UI call would not
            // return until the dialog closed, so the test could never see it open.
            app.Main.BeginInvoke(new Action(() => Get<ToolStripItem>(vision, "toolStripSetTimer").PerformClick()));
            VisionTimer timer = WaitOpen<VisionTimer>(app);
            NumericUpDown time = Get<NumericUpDown>(timer, "numTime");
            decimal before = app.Ui(() => time.Value);
            app.Ui(() => time.Value = before + 150);
            Close(app, timer, DialogResult.OK);

            // Opened again, the dialog shows the time the display now has.
            app.Main.BeginInvoke(new Action(() => Get<ToolStripItem>(vision, "toolStripSetTimer").PerformClick()));
            timer = WaitOpen<VisionTimer>(app);
            time = Get<NumericUpDown>(timer, "numTime");
            Assert.Equal(before + 150, app.Ui(() => time.Value));
            // Puts the original value back, so the display's timer is as it was before the test.
            app.Ui(() => time.Value = before);
            Close(app, timer, DialogResult.OK);
        }

        [Fact]
        public void UndockMovesTheViewToItsWindowAndClosingDocksItBack()
        {
            UCVision vision = Vision();
            // The parent is saved so the test can later check that closing the window returns the
            // view to this exact control.
            Control dock = app.Ui(() => vision.Parent);
            Press(vision, "toolStripUnDock");
            VisionForm form = WaitOpen<VisionForm>(app);
            Assert.Same(form, app.Ui(() => vision.Parent));
            Assert.False(vision.m_isDockingMode);
            // A second undock is ignored while the window is open.
            Press(vision, "toolStripUnDock");
            Assert.Same(form, app.Ui(() => vision.Parent));

            app.Ui(() => form.Close());
            // Closing the undock window must re-parent the view to the control it had before
            // undocking.
            Assert.Same(dock, app.Ui(() => vision.Parent));
            Assert.True(vision.m_isDockingMode, "docking mode not back");
            Assert.True(app.Ui(() => Get<ToolStripItem>(vision, "toolStripUnDock").Enabled), "undock button not back");
        }
    }
}
