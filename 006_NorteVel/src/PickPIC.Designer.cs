namespace NorteVel
{
    partial class PickPIC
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
            this.lblPick = new System.Windows.Forms.Label();
            this.lblPickValue = new System.Windows.Forms.Label();
            this.lblPos = new System.Windows.Forms.Label();
            this.lblPosValue = new System.Windows.Forms.Label();
            this.btnMove = new System.Windows.Forms.Button();
            this.btnTeach = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPick
            // 
            this.lblPick.ForeColor = System.Drawing.Color.White;
            this.lblPick.Location = new System.Drawing.Point(10, 10);
            this.lblPick.Name = "lblPick";
            this.lblPick.Size = new System.Drawing.Size(80, 21);
            this.lblPick.Text = "Pick";
            this.lblPick.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPickValue
            // 
            this.lblPickValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblPickValue.Location = new System.Drawing.Point(95, 10);
            this.lblPickValue.Name = "lblPickValue";
            this.lblPickValue.Size = new System.Drawing.Size(340, 21);
            this.lblPickValue.Text = "";
            this.lblPickValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPos
            // 
            this.lblPos.ForeColor = System.Drawing.Color.White;
            this.lblPos.Location = new System.Drawing.Point(10, 35);
            this.lblPos.Name = "lblPos";
            this.lblPos.Size = new System.Drawing.Size(80, 21);
            this.lblPos.Text = "Position";
            this.lblPos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPosValue
            // 
            this.lblPosValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblPosValue.Location = new System.Drawing.Point(95, 35);
            this.lblPosValue.Name = "lblPosValue";
            this.lblPosValue.Size = new System.Drawing.Size(340, 21);
            this.lblPosValue.Text = "";
            this.lblPosValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnMove
            // 
            this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
            this.btnMove.Location = new System.Drawing.Point(140, 70);
            this.btnMove.Name = "btnMove";
            this.btnMove.Size = new System.Drawing.Size(90, 30);
            this.btnMove.TabIndex = 0;
            this.btnMove.Text = "Move";
            this.btnMove.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnMove.ForeColor = System.Drawing.Color.White;
            this.btnMove.UseVisualStyleBackColor = false;
            // 
            // btnTeach
            // 
            this.btnTeach.Click += new System.EventHandler(this.btnTeach_Click);
            this.btnTeach.Location = new System.Drawing.Point(240, 70);
            this.btnTeach.Name = "btnTeach";
            this.btnTeach.Size = new System.Drawing.Size(90, 30);
            this.btnTeach.TabIndex = 1;
            this.btnTeach.Text = "Teach";
            this.btnTeach.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnTeach.ForeColor = System.Drawing.Color.White;
            this.btnTeach.UseVisualStyleBackColor = false;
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
            this.lblStatus.Size = new System.Drawing.Size(425, 40);
            // 
            // PickPIC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnTeach);
            this.Controls.Add(this.btnMove);
            this.Controls.Add(this.lblPosValue);
            this.Controls.Add(this.lblPos);
            this.Controls.Add(this.lblPickValue);
            this.Controls.Add(this.lblPick);
            this.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.ClientSize = new System.Drawing.Size(445, 160);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pick Teaching";
            this.CancelButton = this.btnClose;
            this.Name = "PickPIC";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblPick;
        private System.Windows.Forms.Label lblPickValue;
        private System.Windows.Forms.Label lblPos;
        private System.Windows.Forms.Label lblPosValue;
        private System.Windows.Forms.Button btnMove;
        private System.Windows.Forms.Button btnTeach;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblStatus;
    }
}
