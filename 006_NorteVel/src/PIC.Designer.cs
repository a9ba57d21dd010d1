namespace NorteVel
{
    partial class PIC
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
            this.lblPlace = new System.Windows.Forms.Label();
            this.lblPlaceValue = new System.Windows.Forms.Label();
            this.lblBlock = new System.Windows.Forms.Label();
            this.lblBlockValue = new System.Windows.Forms.Label();
            this.lblPos = new System.Windows.Forms.Label();
            this.lblPosValue = new System.Windows.Forms.Label();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnMove = new System.Windows.Forms.Button();
            this.btnTeach = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPlace
            // 
            this.lblPlace.ForeColor = System.Drawing.Color.White;
            this.lblPlace.Location = new System.Drawing.Point(10, 10);
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Size = new System.Drawing.Size(80, 21);
            this.lblPlace.Text = "Placement";
            this.lblPlace.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPlaceValue
            // 
            this.lblPlaceValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblPlaceValue.Location = new System.Drawing.Point(95, 10);
            this.lblPlaceValue.Name = "lblPlaceValue";
            this.lblPlaceValue.Size = new System.Drawing.Size(340, 21);
            this.lblPlaceValue.Text = "";
            this.lblPlaceValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBlock
            // 
            this.lblBlock.ForeColor = System.Drawing.Color.White;
            this.lblBlock.Location = new System.Drawing.Point(10, 35);
            this.lblBlock.Name = "lblBlock";
            this.lblBlock.Size = new System.Drawing.Size(80, 21);
            this.lblBlock.Text = "Block";
            this.lblBlock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBlockValue
            // 
            this.lblBlockValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblBlockValue.Location = new System.Drawing.Point(95, 35);
            this.lblBlockValue.Name = "lblBlockValue";
            this.lblBlockValue.Size = new System.Drawing.Size(340, 21);
            this.lblBlockValue.Text = "";
            this.lblBlockValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPos
            // 
            this.lblPos.ForeColor = System.Drawing.Color.White;
            this.lblPos.Location = new System.Drawing.Point(10, 60);
            this.lblPos.Name = "lblPos";
            this.lblPos.Size = new System.Drawing.Size(80, 21);
            this.lblPos.Text = "Position";
            this.lblPos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPosValue
            // 
            this.lblPosValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblPosValue.Location = new System.Drawing.Point(95, 60);
            this.lblPosValue.Name = "lblPosValue";
            this.lblPosValue.Size = new System.Drawing.Size(340, 21);
            this.lblPosValue.Text = "";
            this.lblPosValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPrev
            // 
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            this.btnPrev.Location = new System.Drawing.Point(10, 95);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(50, 30);
            this.btnPrev.TabIndex = 0;
            this.btnPrev.Text = "<";
            this.btnPrev.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnPrev.ForeColor = System.Drawing.Color.White;
            this.btnPrev.UseVisualStyleBackColor = false;
            // 
            // btnNext
            // 
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            this.btnNext.Location = new System.Drawing.Point(65, 95);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(50, 30);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = ">";
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.UseVisualStyleBackColor = false;
            // 
            // btnMove
            // 
            this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
            this.btnMove.Location = new System.Drawing.Point(140, 95);
            this.btnMove.Name = "btnMove";
            this.btnMove.Size = new System.Drawing.Size(90, 30);
            this.btnMove.TabIndex = 2;
            this.btnMove.Text = "Move";
            this.btnMove.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnMove.ForeColor = System.Drawing.Color.White;
            this.btnMove.UseVisualStyleBackColor = false;
            // 
            // btnTeach
            // 
            this.btnTeach.Click += new System.EventHandler(this.btnTeach_Click);
            this.btnTeach.Location = new System.Drawing.Point(240, 95);
            this.btnTeach.Name = "btnTeach";
            this.btnTeach.Size = new System.Drawing.Size(90, 30);
            this.btnTeach.TabIndex = 3;
            this.btnTeach.Text = "Teach";
            this.btnTeach.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnTeach.ForeColor = System.Drawing.Color.White;
            this.btnTeach.UseVisualStyleBackColor = false;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(345, 95);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.ForeColor = System.Drawing.Color.Orange;
            this.lblStatus.Location = new System.Drawing.Point(10, 135);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(425, 40);
            // 
            // PIC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnTeach);
            this.Controls.Add(this.btnMove);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.lblPosValue);
            this.Controls.Add(this.lblPos);
            this.Controls.Add(this.lblBlockValue);
            this.Controls.Add(this.lblBlock);
            this.Controls.Add(this.lblPlaceValue);
            this.Controls.Add(this.lblPlace);
            this.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.ClientSize = new System.Drawing.Size(445, 185);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PIC";
            this.CancelButton = this.btnClose;
            this.Name = "PIC";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblPlace;
        private System.Windows.Forms.Label lblPlaceValue;
        private System.Windows.Forms.Label lblBlock;
        private System.Windows.Forms.Label lblBlockValue;
        private System.Windows.Forms.Label lblPos;
        private System.Windows.Forms.Label lblPosValue;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnMove;
        private System.Windows.Forms.Button btnTeach;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblStatus;
    }
}
