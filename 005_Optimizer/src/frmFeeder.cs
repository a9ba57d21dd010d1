/*
 * Lets the user mark each of 20 feeder slots Yes or No and stores the numbers of the No slots in
 * Global.g_UnUseFeederSlot. The constructor fills the combo boxes from that list, and OK writes
 * them back only if enough usable slots remain.
 */
using System;
using System.Collections;

using System.Linq;
using System.Windows.Forms;

namespace Optimizer
{
    public partial class frmFeeder : Form
    {
        ArrayList tmpFeed = new ArrayList();

        public frmFeeder()
        {
            InitializeComponent();

            SetValue();
        }

        /// <summary>
        /// Adds the 1-based slot numbers whose combo box reads No, in ascending order; a blank box
        /// counts as usable.
        /// </summary>
        private void GetValue(ArrayList temp)
        {
            temp.Clear();
            for (int i = 0; i < 20; i++)
            {
                if (((ComboBox)this.Controls.Find("cboSlot" + (i +1).ToString(), true).First()).Text.ToUpper() == "NO")
                {
                    temp.Add(i + 1);
                }
            }
        }

        private void SetValue()
        {
            for (int i = 0; i < 20; i++)
            {
                ((ComboBox)this.Controls.Find("cboSlot" + (i + 1).ToString(), true).First()).SelectedIndex = 0;
            }

            // Each entry must be a slot number from 1 to 20 so that a matching combo box is found.
            for (int i = 0; i < Global.g_UnUseFeederSlot.Count; i++)
            {
                ((ComboBox)this.Controls.Find("cboSlot" + Global.g_UnUseFeederSlot[i].ToString(), true).First()).SelectedIndex = 1;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            GetValue(tmpFeed);

            // With 5 slots marked No, 15 remain usable, so a required count of 16 keeps the dialog
            // open.
            if (Global.g_FeederSlotCount > 20 - tmpFeed.Count)
            {
                MessageBox.Show("슬롯 갯수가 " + Global.g_FeederSlotCount.ToString() + " 슬롯을 넘어야 합니다.");
                return;
            }
            tmpFeed.Clear();

            GetValue(Global.g_UnUseFeederSlot);

            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
