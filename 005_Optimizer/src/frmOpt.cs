/*
 * Hosts one optimization run for a job file. Once shown, the form runs Optimize, which loads the
 * data, asks the user through two dialogs, writes the job back, and then closes the form. The exit
 * code becomes 0 only when Optimize returns true; a false return or an exception leaves 1, which
 * Program returns from Main.
 */
using System;
using System.Windows.Forms;

namespace Optimizer
{
    public partial class frmOpt : Form
    {
        private string m_FilePath;
        /// <summary>
        /// Stays 1 unless the job file has been rewritten.
        /// </summary>
        private int m_ExitCode = 1;

        public frmOpt(string filePath)
        {
            InitializeComponent();

            m_FilePath = filePath;
        }

        public int ExitCode
        {
            get { return m_ExitCode; }
        }

        public void ProgressBarValue(int value)
        {
            pgbOpt.Value = value;
        }

        public void SetText(string text)
        {
            lblText.Text = text;
        }

        private void frmOpt_Shown(object sender, EventArgs e)
        {
            // Exceptions are written to the console and swallowed, so the form still closes and
            // the exit code stays 1.
            try
            {
                if (Optimize())
                {
                    m_ExitCode = 0;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            // Closing ends Application.Run in Program, which then reads ExitCode.
            this.Close();
        }

        /// <summary>
        /// Reads the machine config and the job, asks for the unusable feeder slots and the ANC
        /// holes in use, runs the solution and writes the job back over the same file.
        /// </summary>
        private bool Optimize()
        {
            // Fresh job and machine data go into Global before the job is opened. The
            // CMachineConfig instance is not kept, so only its constructor's work counts.
            Global.g_ClmJobData = new CJobData();
            Global.g_MachineData = new CMachineData();
            new CMachineConfig();

            ClimberJobFile jobFile = new ClimberJobFile();
            if (!jobFile.OpenFile(m_FilePath))
            {
                return false;
            }

            // Of the location, feeder, component and nozzle steps, only the feeder slot count and
            // the nozzle check can stop the run.
            CLocation location = new CLocation();
            location.SetMachineTransCoordinate();
            location.SetMachineTransTrayCoordinate();
            location.InspectionCameraDistance();
            location.InspectionTrayCameraDistance();
            location.SetPlaceCount();
            location.SetTrayPlaceCount();
            location.SetLocationSort();
            location.SetTrayLocationSort();

            CFeeder feeder = new CFeeder();
            feeder.InspectionCameraDistance();
            feeder.InspectionTrayCameraDistance();
            if (!feeder.GetTotalFeederSlotCount())
            {
                return false;
            }

            CComponet component = new CComponet();
            component.CompSizeZSort();
            component.TrayCompSizeZSort();
            component.CompCountSort();
            component.TrayCompCountSort();

            CNozzle nozzle = new CNozzle();
            if (!nozzle.ChechMaxNozzle())
            {
                return false;
            }

            SetText("Feeder Slot");
            // Cancelling either dialog returns false, so the job file stays unchanged.
            using (frmFeeder feederForm = new frmFeeder())
            {
                if (feederForm.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
            }

            SetText("Nozzle");
            using (frmNozzle nozzleForm = new frmNozzle())
            {
                if (nozzleForm.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
            }

            COptimizer optimizer = new COptimizer(this);
            if (!optimizer.OptSolution())
            {
                return false;
            }

            ClimberJobWrite jobWrite = new ClimberJobWrite();
            // ClimberWrite's result isn't checked, so reaching this line counts as success.
            jobWrite.ClimberWrite(m_FilePath);
            return true;
        }
    }
}
