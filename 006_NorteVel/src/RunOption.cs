/*
 * Edits run settings kept in global state. On load the dialog copies the planned count, the first
 * output count, the start choice and two flags into its controls. Run parses both counts, writes
 * every value back and closes with OK; Cancel writes nothing.
 */
using System;
using System.Windows.Forms;

namespace NorteVel
{
    /// <summary>
    /// Run options asked before a run: planned count, current output count, board supply and
    /// recovery (Define.StartOption) and whether DataCheck runs first. SendRunOption sends them.
    /// </summary>
    public partial class RunOption : Form
    {
        public RunOption()
        {
            InitializeComponent();
            // The item order matters, because the selected index is what gets stored in
            // Define.StartOption.
            cboStart.Items.AddRange(new object[] { "Supply", "Recovery", "Supply / Recovery" });
        }

        private void RunOption_Load(object sender, EventArgs e)
        {
            txtPlan.Text = Global.prodset.PlannedCount.ToString();
            txtOutput.Text = Global.prodstate.CurrentOutputCount[0].ToString();
            // A stored value outside 0..2 falls back to index 2, so a StartOption of 5 shows
            // "Supply / Recovery".
            cboStart.SelectedIndex = (Define.StartOption >= 0 && Define.StartOption < cboStart.Items.Count) ? Define.StartOption : 2;
            chkDataCheck.Checked = Define.DataCheck;
            chkTrayStuff.Checked = Define.TrayStuff;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int plan, output;
            // Every check runs before any write, so one bad field leaves all settings unchanged
            // and the dialog open.
            if (!int.TryParse(txtPlan.Text, out plan) || !int.TryParse(txtOutput.Text, out output) || plan < 0 || output < 0)
            {
                Global.MessageOpen("Counts must be numbers of 0 or more.", Define.M_ERROR);
                return;
            }
            Global.prodset.PlannedCount = plan;
            Global.prodstate.CurrentOutputCount[0] = output;
            Define.StartOption = cboStart.SelectedIndex;
            Define.DataCheck = chkDataCheck.Checked;
            Define.TrayStuff = chkTrayStuff.Checked;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
