namespace NorteVel
{
    partial class UCSuctionBlow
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.GB_SuctionBlow = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.LB_H1_Level = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.BTN_H1_Blow = new System.Windows.Forms.Button();
            this.BTN_H1_Suction = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.GB_SuctionBlow.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.GB_SuctionBlow);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(517, 113);
            this.panel1.TabIndex = 0;
            // 
            // GB_SuctionBlow
            // 
            this.GB_SuctionBlow.Controls.Add(this.label5);
            this.GB_SuctionBlow.Controls.Add(this.LB_H1_Level);
            this.GB_SuctionBlow.Controls.Add(this.label3);
            this.GB_SuctionBlow.Controls.Add(this.label2);
            this.GB_SuctionBlow.Controls.Add(this.label1);
            this.GB_SuctionBlow.Controls.Add(this.BTN_H1_Blow);
            this.GB_SuctionBlow.Controls.Add(this.BTN_H1_Suction);
            this.GB_SuctionBlow.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.GB_SuctionBlow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.GB_SuctionBlow.Location = new System.Drawing.Point(7, 5);
            this.GB_SuctionBlow.Name = "GB_SuctionBlow";
            this.GB_SuctionBlow.Size = new System.Drawing.Size(506, 106);
            this.GB_SuctionBlow.TabIndex = 3;
            this.GB_SuctionBlow.TabStop = false;
            this.GB_SuctionBlow.Text = "Suction Blow";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label5.Location = new System.Drawing.Point(436, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "Level";
            // 
            // LB_H1_Level
            // 
            this.LB_H1_Level.AutoSize = true;
            this.LB_H1_Level.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.LB_H1_Level.Location = new System.Drawing.Point(461, 70);
            this.LB_H1_Level.Name = "LB_H1_Level";
            this.LB_H1_Level.Size = new System.Drawing.Size(0, 16);
            this.LB_H1_Level.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.Location = new System.Drawing.Point(313, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "Blow";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(163, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 16);
            this.label2.TabIndex = 5;
            this.label2.Text = "Suction";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(36, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Head 1";
            // 
            // BTN_H1_Blow
            // 
            this.BTN_H1_Blow.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.BTN_H1_Blow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.BTN_H1_Blow.Location = new System.Drawing.Point(285, 60);
            this.BTN_H1_Blow.Name = "BTN_H1_Blow";
            this.BTN_H1_Blow.Size = new System.Drawing.Size(100, 36);
            this.BTN_H1_Blow.TabIndex = 1;
            this.BTN_H1_Blow.Tag = "11";
            this.BTN_H1_Blow.Text = "Off";
            this.BTN_H1_Blow.UseVisualStyleBackColor = true;
            this.BTN_H1_Blow.Click += new System.EventHandler(this.BTN_H_Click);
            // 
            // BTN_H1_Suction
            // 
            this.BTN_H1_Suction.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.BTN_H1_Suction.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.BTN_H1_Suction.Location = new System.Drawing.Point(148, 60);
            this.BTN_H1_Suction.Name = "BTN_H1_Suction";
            this.BTN_H1_Suction.Size = new System.Drawing.Size(100, 36);
            this.BTN_H1_Suction.TabIndex = 0;
            this.BTN_H1_Suction.Tag = "1";
            this.BTN_H1_Suction.Text = "On";
            this.BTN_H1_Suction.UseVisualStyleBackColor = true;
            this.BTN_H1_Suction.Click += new System.EventHandler(this.BTN_H_Click);
            // 
            // UCSuctionBlow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "UCSuctionBlow";
            this.Size = new System.Drawing.Size(517, 113);
            this.Load += new System.EventHandler(this.UCSuctionBlow_Load);
            this.panel1.ResumeLayout(false);
            this.GB_SuctionBlow.ResumeLayout(false);
            this.GB_SuctionBlow.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox GB_SuctionBlow;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label LB_H1_Level;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BTN_H1_Blow;
        private System.Windows.Forms.Button BTN_H1_Suction;
    }
}
