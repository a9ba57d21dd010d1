using System;
using System.Windows.Forms;

namespace DeviceDll
{
    /// <summary>
    /// Edits the ball map of a BGA: one check box per grid position, checked where a ball is.
    /// On OK the map is written back into ballInfo, one line of "1" and "0" per row, each ended
    /// by '\n', the form BGAPackageInfo builds.
    /// </summary>
    public partial class EditBallGird : Form
    {
        private BGABallInfo ballGrid;

        public EditBallGird(BGABallInfo info)
        {
            InitializeComponent();
            this.ballGrid = info;

            for (int col = 0; col < info.Col; col++)
            {
                DataGridViewCheckBoxColumn column = new DataGridViewCheckBoxColumn();
                column.HeaderText = (col + 1).ToString();
                column.Width = 24;
                this.dgvBall.Columns.Add(column);
            }

            string[] lines = info.ballInfo.Split('\n');
            for (int row = 0; row < info.Row; row++)
            {
                int index = this.dgvBall.Rows.Add();
                this.dgvBall.Rows[index].HeaderCell.Value = (row + 1).ToString();
                for (int col = 0; col < info.Col; col++)
                {
                    // A position the map does not cover counts as a ball.
                    bool ball = row >= lines.Length || col >= lines[row].Length || lines[row][col] != '0';
                    this.dgvBall.Rows[index].Cells[col].Value = ball;
                }
            }

            this.lblInfo.Text = info.Col + " x " + info.Row;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.dgvBall.EndEdit();

            string map = string.Empty;
            for (int row = 0; row < this.dgvBall.Rows.Count; row++)
            {
                string line = string.Empty;
                for (int col = 0; col < this.dgvBall.Columns.Count; col++)
                {
                    line += Convert.ToBoolean(this.dgvBall.Rows[row].Cells[col].Value) ? "1" : "0";
                }
                map += line + "\n";
            }

            this.ballGrid.ballInfo = map;
            this.DialogResult = DialogResult.OK;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
                this.DialogResult = DialogResult.Cancel;
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
