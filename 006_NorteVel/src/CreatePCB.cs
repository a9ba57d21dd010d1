/*
 * Edits the job's board record in a dialog. Load copies Global.g_JobData.pcbData into the text
 * boxes, and the array check box enables or disables the four block fields. OK parses and checks
 * every field before writing any of them back. A failed check shows an error through
 * Global.MessageOpen and leaves the dialog open with the job unchanged. Success sets Define.bSave
 * and closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace NorteVel
{
    /// <summary>
    /// Board data of a new or imported job: name, size, thickness, origin and the block array.
    /// OK writes Global.g_JobData.pcbData, options.BlockNo and the block origins (BlkInfo); the
    /// placements already in the job are kept.
    /// </summary>
    public partial class CreatePCB : Form
    {
        public CreatePCB()
        {
            InitializeComponent();
        }

        private void CreatePCB_Load(object sender, EventArgs e)
        {
            PCBData pcb = Global.g_JobData.pcbData;
            txtName.Text = pcb.Name;
            txtWidth.Text = pcb.Width.ToString();
            txtLength.Text = pcb.Length.ToString();
            txtHeight.Text = pcb.Height.ToString();
            txtOrgX.Text = pcb.PCBOrg.x.ToString();
            txtOrgY.Text = pcb.PCBOrg.y.ToString();
            chkArray.Checked = pcb.Shape != 0;
            // Rows and columns show at least 1, so a stored 0 or negative count appears as a
            // one-block array.
            txtRow.Text = Math.Max(pcb.BlkRowNo, 1).ToString();
            txtCol.Text = Math.Max(pcb.BlkColNo, 1).ToString();
            txtPitchX.Text = pcb.BlkPitch.x.ToString();
            txtPitchY.Text = pcb.BlkPitch.y.ToString();
            // Called directly so the block fields' Enabled state follows the loaded Checked value
            // even when setting Checked raised no change event.
            chkArray_CheckedChanged(null, null);
        }

        private void chkArray_CheckedChanged(object sender, EventArgs e)
        {
            txtRow.Enabled = chkArray.Checked;
            txtCol.Enabled = chkArray.Checked;
            txtPitchX.Enabled = chkArray.Checked;
            txtPitchY.Enabled = chkArray.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            float width, length, height, orgX, orgY, pitchX = 0, pitchY = 0;
            // Without the array option, row and col stay 1 and both pitches stay 0, so OK writes
            // one block at (0, 0) and NoBlock becomes 1.
            int row = 1, col = 1;
            if (!float.TryParse(txtWidth.Text, out width) || !float.TryParse(txtLength.Text, out length) ||
                !float.TryParse(txtHeight.Text, out height) || !float.TryParse(txtOrgX.Text, out orgX) ||
                !float.TryParse(txtOrgY.Text, out orgY))
            {
                Global.MessageOpen("Board values must be numbers.", Define.M_ERROR);
                return;
            }
            // Only width and length must be positive; height and the origin accept any number,
            // zero or negative included.
            if (width <= 0 || length <= 0)
            {
                Global.MessageOpen("Board width and length must be greater than 0.", Define.M_ERROR);
                return;
            }
            if (chkArray.Checked)
            {
                // row * col may not exceed BlkInfo.Length, the number of block slots; for example,
                // 4 rows by 5 columns need 20 slots.
                if (!int.TryParse(txtRow.Text, out row) || !int.TryParse(txtCol.Text, out col) ||
                    !float.TryParse(txtPitchX.Text, out pitchX) || !float.TryParse(txtPitchY.Text, out pitchY) ||
                    row < 1 || col < 1 || row * col > Global.g_JobData.pcbData.BlkInfo.Length)
                {
                    Global.MessageOpen("Block rows, columns and pitch are not valid.", Define.M_ERROR);
                    return;
                }
            }

            // Every value has passed its check by this point, so writing starts only here, and any
            // earlier return leaves pcbData as it was.
            PCBData pcb = Global.g_JobData.pcbData;
            pcb.Name = txtName.Text.Trim();
            pcb.Width = width;
            pcb.Length = length;
            pcb.Height = height;
            pcb.PCBOrg.x = orgX;
            pcb.PCBOrg.y = orgY;
            pcb.Shape = chkArray.Checked ? 1 : 0;
            pcb.BlkRowNo = row;
            pcb.BlkColNo = col;
            pcb.BlkPitch.x = pitchX;
            pcb.BlkPitch.y = pitchY;
            pcb.NoBlock = row * col;
            Global.g_JobData.options.BlockNo = row * col;

            // Block origins step by the pitch from block 1 at (0, 0), row by row.
            for (int r = 0; r < row; r++)
            {
                for (int c = 0; c < col; c++)
                {
                    // Slots are filled row by row, and only the first row * col entries are
                    // rewritten. For example, col 3 with pitch (50, 40) at r 1, c 2 gives slot 5,
                    // Index 6 and origin (100, 40).
                    BlockInfo blk = pcb.BlkInfo[r * col + c];
                    blk.Index = r * col + c + 1;
                    blk.Org.x = c * pitchX;
                    blk.Org.y = r * pitchY;
                    blk.Org.r = 0;
                    blk.exe = 1;
                }
            }

            Define.bSave = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
