namespace NorteVel
{
    partial class PartInspection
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
            this.lblPart = new System.Windows.Forms.Label();
            this.lblPartValue = new System.Windows.Forms.Label();
            this.lblResult = new System.Windows.Forms.Label();
            this.lblResultValue = new System.Windows.Forms.Label();
            this.btnInspect = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPart
            // 
            this.lblPart.ForeColor = System.Drawing.Color.White;
            this.lblPart.Location = new System.Drawing.Point(10, 10);
            this.lblPart.Name = "lblPart";
            this.lblPart.Size = new System.Drawing.Size(80, 21);
            this.lblPart.Text = "Part";
            this.lblPart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPartValue
            // 
            this.lblPartValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblPartValue.Location = new System.Drawing.Point(95, 10);
            this.lblPartValue.Name = "lblPartValue";
            this.lblPartValue.Size = new System.Drawing.Size(340, 21);
            this.lblPartValue.Text = "";
            this.lblPartValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResult
            // 
            this.lblResult.ForeColor = System.Drawing.Color.White;
            this.lblResult.Location = new System.Drawing.Point(10, 35);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(80, 21);
            this.lblResult.Text = "Offset";
            this.lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResultValue
            // 
            this.lblResultValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblResultValue.Location = new System.Drawing.Point(95, 35);
            this.lblResultValue.Name = "lblResultValue";
            this.lblResultValue.Size = new System.Drawing.Size(340, 21);
            this.lblResultValue.Text = "";
            this.lblResultValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnInspect
            // 
            this.btnInspect.Click += new System.EventHandler(this.btnInspect_Click);
            this.btnInspect.Location = new System.Drawing.Point(140, 70);
            this.btnInspect.Name = "btnInspect";
            this.btnInspect.Size = new System.Drawing.Size(90, 30);
            this.btnInspect.TabIndex = 0;
            this.btnInspect.Text = "Inspect";
            this.btnInspect.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnInspect.ForeColor = System.Drawing.Color.White;
            this.btnInspect.UseVisualStyleBackColor = false;
            // 
            // btnApply
            // 
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(240, 70);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(90, 30);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "Apply";
            this.btnApply.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnApply.ForeColor = System.Drawing.Color.White;
            this.btnApply.UseVisualStyleBackColor = false;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(345, 70);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.ForeColor = System.Drawing.Color.Orange;
            this.lblStatus.Location = new System.Drawing.Point(10, 110);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(425, 30);
            // 
            // PartInspection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnInspect);
            this.Controls.Add(this.lblResultValue);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.lblPartValue);
            this.Controls.Add(this.lblPart);
            this.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.ClientSize = new System.Drawing.Size(445, 150);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Part Inspection";
            this.CancelButton = this.btnClose;
            this.Name = "PartInspection";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblPart;
        private System.Windows.Forms.Label lblPartValue;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Label lblResultValue;
        private System.Windows.Forms.Button btnInspect;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblStatus;
    }
}
