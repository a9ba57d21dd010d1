namespace NorteVel
{
    partial class Global
    {
        partial class Message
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
                this.lblTitle = new System.Windows.Forms.Label();
                this.lblMessage = new System.Windows.Forms.Label();
                this.btnOK = new System.Windows.Forms.Button();
                this.btnCancel = new System.Windows.Forms.Button();
                this.SuspendLayout();
                // 
                // lblTitle
                // 
                this.lblTitle.BackColor = System.Drawing.Color.Maroon;
                this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
                this.lblTitle.ForeColor = System.Drawing.Color.White;
                this.lblTitle.Location = new System.Drawing.Point(0, 0);
                this.lblTitle.Name = "lblTitle";
                this.lblTitle.Size = new System.Drawing.Size(420, 30);
                this.lblTitle.Text = "MESSAGE";
                this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // lblMessage
                // 
                this.lblMessage.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
                this.lblMessage.ForeColor = System.Drawing.Color.Yellow;
                this.lblMessage.Location = new System.Drawing.Point(10, 40);
                this.lblMessage.Name = "lblMessage";
                this.lblMessage.Size = new System.Drawing.Size(400, 110);
                this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // btnOK
                // 
                this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.btnOK.Location = new System.Drawing.Point(110, 160);
                this.btnOK.Name = "btnOK";
                this.btnOK.Size = new System.Drawing.Size(90, 30);
                this.btnOK.TabIndex = 0;
                this.btnOK.Text = "OK";
                this.btnOK.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
                this.btnOK.ForeColor = System.Drawing.Color.White;
                this.btnOK.UseVisualStyleBackColor = false;
                // 
                // btnCancel
                // 
                this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.btnCancel.Location = new System.Drawing.Point(220, 160);
                this.btnCancel.Name = "btnCancel";
                this.btnCancel.Size = new System.Drawing.Size(90, 30);
                this.btnCancel.TabIndex = 1;
                this.btnCancel.Text = "No";
                this.btnCancel.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
                this.btnCancel.ForeColor = System.Drawing.Color.White;
                this.btnCancel.UseVisualStyleBackColor = false;
                // 
                // Message
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.btnCancel);
                this.Controls.Add(this.btnOK);
                this.Controls.Add(this.lblMessage);
                this.Controls.Add(this.lblTitle);
                this.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
                this.ClientSize = new System.Drawing.Size(420, 200);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.Text = "NorteVel";
                this.AcceptButton = this.btnOK;
                this.CancelButton = this.btnCancel;
                this.TopMost = true;
                this.Name = "Message";
                this.ResumeLayout(false);
            }

            #endregion

            private System.Windows.Forms.Label lblTitle;
            private System.Windows.Forms.Label lblMessage;
            private System.Windows.Forms.Button btnOK;
            private System.Windows.Forms.Button btnCancel;
        }
    }
}
