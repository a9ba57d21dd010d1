namespace NorteVel
{
    partial class RunOption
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
            this.lblPlan = new System.Windows.Forms.Label();
            this.txtPlan = new System.Windows.Forms.TextBox();
            this.lblOutput = new System.Windows.Forms.Label();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.lblStart = new System.Windows.Forms.Label();
            this.cboStart = new System.Windows.Forms.ComboBox();
            this.chkDataCheck = new System.Windows.Forms.CheckBox();
            this.chkTrayStuff = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPlan
            // 
            this.lblPlan.ForeColor = System.Drawing.Color.White;
            this.lblPlan.Location = new System.Drawing.Point(10, 10);
            this.lblPlan.Name = "lblPlan";
            this.lblPlan.Size = new System.Drawing.Size(110, 21);
            this.lblPlan.Text = "Planned count";
            this.lblPlan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPlan
            // 
            this.txtPlan.Location = new System.Drawing.Point(130, 10);
            this.txtPlan.Name = "txtPlan";
            this.txtPlan.Size = new System.Drawing.Size(150, 21);
            this.txtPlan.TabIndex = 0;
            // 
            // lblOutput
            // 
            this.lblOutput.ForeColor = System.Drawing.Color.White;
            this.lblOutput.Location = new System.Drawing.Point(10, 37);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(110, 21);
            this.lblOutput.Text = "Output count";
            this.lblOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOutput
            // 
            this.txtOutput.Location = new System.Drawing.Point(130, 37);
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.Size = new System.Drawing.Size(150, 21);
            this.txtOutput.TabIndex = 1;
            // 
            // lblStart
            // 
            this.lblStart.ForeColor = System.Drawing.Color.White;
            this.lblStart.Location = new System.Drawing.Point(10, 64);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(110, 21);
            this.lblStart.Text = "Board";
            this.lblStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboStart
            // 
            this.cboStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStart.Location = new System.Drawing.Point(130, 64);
            this.cboStart.Name = "cboStart";
            this.cboStart.Size = new System.Drawing.Size(150, 21);
            this.cboStart.TabIndex = 2;
            // 
            // chkDataCheck
            // 
            this.chkDataCheck.ForeColor = System.Drawing.Color.White;
            this.chkDataCheck.Location = new System.Drawing.Point(10, 95);
            this.chkDataCheck.Name = "chkDataCheck";
            this.chkDataCheck.Size = new System.Drawing.Size(270, 21);
            this.chkDataCheck.TabIndex = 3;
            this.chkDataCheck.Text = "Check the job data before the run";
            // 
            // chkTrayStuff
            // 
            this.chkTrayStuff.ForeColor = System.Drawing.Color.White;
            this.chkTrayStuff.Location = new System.Drawing.Point(10, 120);
            this.chkTrayStuff.Name = "chkTrayStuff";
            this.chkTrayStuff.Size = new System.Drawing.Size(270, 21);
            this.chkTrayStuff.TabIndex = 4;
            this.chkTrayStuff.Text = "Tray stuff";
            // 
            // btnOK
            // 
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.Location = new System.Drawing.Point(50, 155);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 30);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "Run";
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(160, 155);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // RunOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkTrayStuff);
            this.Controls.Add(this.chkDataCheck);
            this.Controls.Add(this.cboStart);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.lblOutput);
            this.Controls.Add(this.txtPlan);
            this.Controls.Add(this.lblPlan);
            this.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.ClientSize = new System.Drawing.Size(300, 195);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Run Option";
            this.CancelButton = this.btnCancel;
            this.Load += new System.EventHandler(this.RunOption_Load);
            this.Name = "RunOption";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblPlan;
        private System.Windows.Forms.TextBox txtPlan;
        private System.Windows.Forms.Label lblOutput;
        private System.Windows.Forms.TextBox txtOutput;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.ComboBox cboStart;
        private System.Windows.Forms.CheckBox chkDataCheck;
        private System.Windows.Forms.CheckBox chkTrayStuff;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
