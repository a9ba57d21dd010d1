/*
 * Runs a set of job checks when the dialog loads and lists each failure as one line. CheckJob is
 * public and static and reads Global.g_JobData and Define.NozzleType, so it can also be called
 * without showing the form. It returns messages in a fixed order: board size, empty pick or
 * placement lists, placements whose part has no active pick, pick nozzles, then feeders.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NorteVel
{
    /// <summary>
    /// Checks the job before a run (Define.dataCheckMode 0) or before the optimizer (1) and lists
    /// what is wrong. OK is offered only when nothing is. Feeder lanes are checked for a run only,
    /// since the optimizer assigns them.
    /// </summary>
    public partial class DataCheck : Form
    {
        public DataCheck()
        {
            InitializeComponent();
        }

        private void DataCheck_Load(object sender, EventArgs e)
        {
            List<string> errors = CheckJob(Define.dataCheckMode);
            lstResult.Items.Clear();
            foreach (string error in errors)
            {
                lstResult.Items.Add(error);
            }
            if (errors.Count == 0)
            {
                // This is only a line of text; errors.Count stays 0, so the label and OK still
                // treat the job as having no errors.
                lstResult.Items.Add("No error.");
            }
            lblResult.Text = errors.Count == 0 ? "Job data OK" : errors.Count + " error(s)";
            // btnOK carries DialogResult.OK, so while it is disabled the dialog can only end with
            // DialogResult.Cancel.
            btnOK.Enabled = errors.Count == 0;
        }

        public static List<string> CheckJob(int mode)
        {
            List<string> errors = new List<string>();
            JobData job = Global.g_JobData;

            if (job.pcbData.Width <= 0 || job.pcbData.Length <= 0)
            {
                errors.Add("Board size is not set.");
            }
            if (job.options.PickNo == 0)
            {
                errors.Add("There is no pick data.");
            }
            if (job.options.PlaceNo == 0)
            {
                errors.Add("There is no placement.");
            }

            // Only the first PlaceNo placements and PickNo picks are read, and placements whose
            // Pos.exe is not 1 are skipped.
            for (int i = 0; i < job.options.PlaceNo; i++)
            {
                PlaceData place = job.placeData[i];
                if (place.Pos.exe != 1)
                {
                    continue;
                }
                bool found = false;
                // A pick matches only if its Use is 1 and its Name equals the placement's exactly,
                // case included; "C1" does not match "c1".
                for (int j = 0; j < job.options.PickNo; j++)
                {
                    if (job.pickData[j].Use == 1 && job.pickData[j].Name == place.Name)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    errors.Add("Placement " + (i + 1) + " (" + place.LocID + "): part \"" + place.Name + "\" is not in the pick list.");
                }
            }

            for (int i = 0; i < job.options.PickNo; i++)
            {
                PickData pick = job.pickData[i];
                if (pick.Use != 1)
                {
                    continue;
                }
                // The nozzle check runs in both modes; NozzleID must index Define.NozzleType, and
                // that entry must not be empty.
                if (pick.NozzleID < 0 || pick.NozzleID >= Define.NozzleType.Length || Define.NozzleType[pick.NozzleID] == string.Empty)
                {
                    errors.Add("Pick " + (i + 1) + " (" + pick.Name + "): no nozzle.");
                }
                if (mode != 0)
                {
                    continue;
                }
                // A pick without a feeder (0 or below) is reported once and skips the duplicate
                // test.
                if (pick.FeederNo <= 0)
                {
                    errors.Add("Pick " + (i + 1) + " (" + pick.Name + "): no feeder.");
                    continue;
                }
                // Only earlier picks are compared, so each clash is reported at the later pick,
                // and break keeps it to one line. For example, picks 1, 3 and 5 on feeder 8 give
                // two messages, both naming pick 1.
                for (int j = 0; j < i; j++)
                {
                    if (job.pickData[j].Use == 1 && job.pickData[j].FeederNo == pick.FeederNo)
                    {
                        errors.Add("Feeder " + pick.FeederNo + " is used by \"" + job.pickData[j].Name + "\" and \"" + pick.Name + "\".");
                        break;
                    }
                }
            }
            return errors;
        }
    }
}
