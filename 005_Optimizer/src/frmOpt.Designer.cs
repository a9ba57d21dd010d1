namespace Optimizer
{
    partial class frmOpt
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pgbOpt = new System.Windows.Forms.ProgressBar();
            this.lblText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pgbOpt
            // 
            this.pgbOpt.Location = new System.Drawing.Point(12, 36);
            this.pgbOpt.Name = "pgbOpt";
            this.pgbOpt.Size = new System.Drawing.Size(368, 23);
            this.pgbOpt.TabIndex = 0;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(12, 12);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(60, 12);
            this.lblText.TabIndex = 1;
            this.lblText.Text = "Optimizer";
            // 
            // frmOpt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 72);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.pgbOpt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOpt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Optimizer";
            this.Shown += new System.EventHandler(this.frmOpt_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar pgbOpt;
        private System.Windows.Forms.Label lblText;
    }
}
