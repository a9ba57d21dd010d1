/*
 * Lists the job's placements in a grid and writes edited angles back. Load fills one row per
 * placement up to PlaceNo. OK parses every angle cell before writing any, so one bad cell leaves
 * all placement data unchanged.
 */
using System;
using System.Windows.Forms;

namespace NorteVel
{
    /// <summary>
    /// Placement list with editable angles. OK writes the angles back to placeData; UCPEdit then
    /// turns the drawn parts to match.
    /// </summary>
    public partial class ViewJobData : Form
    {
        public ViewJobData()
        {
            InitializeComponent();
        }

        private void ViewJobData_Load(object sender, EventArgs e)
        {
            grdPlace.Rows.Clear();
            for (int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
            {
                PlaceData place = Global.g_JobData.placeData[i];
                grdPlace.Rows.Add(i + 1, place.LocID, place.Name, place.Pos.Org.x, place.Pos.Org.y, place.Pos.Org.r);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            float[] angles = new float[grdPlace.Rows.Count];
            for (int i = 0; i < grdPlace.Rows.Count; i++)
            {
                object value = grdPlace.Rows[i].Cells[colR.Index].Value;
                // A null cell or text such as "abc" stops here with an error before anything is
                // written, and the form stays open.
                if (value == null || !float.TryParse(value.ToString(), out angles[i]))
                {
                    Global.MessageOpen("Angle of placement " + (i + 1) + " is not a number.", Define.M_ERROR);
                    return;
                }
            }
            // Both bounds are checked, so a grid row count that differs from PlaceNo never indexes
            // past either array.
            for (int i = 0; i < angles.Length && i < Global.g_JobData.options.PlaceNo; i++)
            {
                // Only a changed angle sets bSave, so confirming the same values leaves the
                // unsaved flag as it was.
                if (Global.g_JobData.placeData[i].Pos.Org.r != angles[i])
                {
                    Global.g_JobData.placeData[i].Pos.Org.r = angles[i];
                    Define.bSave = true;
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
