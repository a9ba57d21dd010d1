namespace NorteVel
{
    partial class MarkInspection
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
            this.lblMark = new System.Windows.Forms.Label();
            this.lblMarkValue = new System.Windows.Forms.Label();
            this.lblResult = new System.Windows.Forms.Label();
            this.lblResultValue = new System.Windows.Forms.Label();
            this.lblShape = new System.Windows.Forms.Label();
            this.lblShapeValue = new System.Windows.Forms.Label();
            this.btnRetry = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMark
            // 
            this.lblMark.ForeColor = System.Drawing.Color.White;
            this.lblMark.Location = new System.Drawing.Point(10, 10);
            this.lblMark.Name = "lblMark";
            this.lblMark.Size = new System.Drawing.Size(80, 21);
            this.lblMark.Text = "Mark";
            this.lblMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMarkValue
            // 
            this.lblMarkValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblMarkValue.Location = new System.Drawing.Point(95, 10);
            this.lblMarkValue.Name = "lblMarkValue";
            this.lblMarkValue.Size = new System.Drawing.Size(340, 21);
            this.lblMarkValue.Text = "";
            this.lblMarkValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResult
            // 
            this.lblResult.ForeColor = System.Drawing.Color.White;
            this.lblResult.Location = new System.Drawing.Point(10, 35);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(80, 21);
            this.lblResult.Text = "Result";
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
            // lblShape
            // 
            this.lblShape.ForeColor = System.Drawing.Color.White;
            this.lblShape.Location = new System.Drawing.Point(10, 60);
            this.lblShape.Name = "lblShape";
            this.lblShape.Size = new System.Drawing.Size(80, 21);
            this.lblShape.Text = "Shape";
            this.lblShape.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblShapeValue
            // 
            this.lblShapeValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblShapeValue.Location = new System.Drawing.Point(95, 60);
            this.lblShapeValue.Name = "lblShapeValue";
            this.lblShapeValue.Size = new System.Drawing.Size(340, 21);
            this.lblShapeValue.Text = "";
            this.lblShapeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRetry
            // 
            this.btnRetry.Click += new System.EventHandler(this.btnRetry_Click);
            this.btnRetry.Location = new System.Drawing.Point(140, 95);
            this.btnRetry.Name = "btnRetry";
            this.btnRetry.Size = new System.Drawing.Size(90, 30);
            this.btnRetry.TabIndex = 0;
            this.btnRetry.Text = "Retry";
            this.btnRetry.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnRetry.ForeColor = System.Drawing.Color.White;
            this.btnRetry.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(240, 95);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(345, 95);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.ForeColor = System.Drawing.Color.Orange;
            this.lblStatus.Location = new System.Drawing.Point(10, 135);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(425, 30);
            // 
            // MarkInspection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnRetry);
            this.Controls.Add(this.lblShapeValue);
            this.Controls.Add(this.lblShape);
            this.Controls.Add(this.lblResultValue);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.lblMarkValue);
            this.Controls.Add(this.lblMark);
            this.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.ClientSize = new System.Drawing.Size(445, 175);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mark Inspection";
            this.CancelButton = this.btnCancel;
            this.Name = "MarkInspection";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblMark;
        private System.Windows.Forms.Label lblMarkValue;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Label lblResultValue;
        private System.Windows.Forms.Label lblShape;
        private System.Windows.Forms.Label lblShapeValue;
        private System.Windows.Forms.Button btnRetry;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblStatus;
    }
}
