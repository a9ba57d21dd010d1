namespace NorteVel
{
    partial class frmLoad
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
            this.lblLoad = new System.Windows.Forms.Label();
            this.prgLoad = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblLoad
            // 
            this.lblLoad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblLoad.ForeColor = System.Drawing.Color.White;
            this.lblLoad.Location = new System.Drawing.Point(10, 40);
            this.lblLoad.Name = "lblLoad";
            this.lblLoad.Size = new System.Drawing.Size(140, 30);
            this.lblLoad.Text = "Loading...";
            this.lblLoad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // prgLoad
            // 
            this.prgLoad.Location = new System.Drawing.Point(10, 90);
            this.prgLoad.Name = "prgLoad";
            this.prgLoad.Size = new System.Drawing.Size(140, 20);
            this.prgLoad.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // frmLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.prgLoad);
            this.Controls.Add(this.lblLoad);
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(160, 170);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Text = "Loading";
            this.Name = "frmLoad";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblLoad;
        private System.Windows.Forms.ProgressBar prgLoad;
    }
}
