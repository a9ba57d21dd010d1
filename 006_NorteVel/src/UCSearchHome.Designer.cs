namespace NorteVel
{
    partial class UCSearchHome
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
            this.GB_SearchHome = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.BTN_Stop = new System.Windows.Forms.Button();
            this.BTN_Search = new System.Windows.Forms.Button();
            this.GB_One = new System.Windows.Forms.GroupBox();
            this.RB_R = new System.Windows.Forms.RadioButton();
            this.RB_Y = new System.Windows.Forms.RadioButton();
            this.RB_Z = new System.Windows.Forms.RadioButton();
            this.RB_X = new System.Windows.Forms.RadioButton();
            this.RB_One = new System.Windows.Forms.RadioButton();
            this.RB_All = new System.Windows.Forms.RadioButton();
            this.GB_SearchHome.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.GB_One.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_SearchHome
            // 
            this.GB_SearchHome.Controls.Add(this.groupBox2);
            this.GB_SearchHome.Controls.Add(this.GB_One);
            this.GB_SearchHome.Controls.Add(this.RB_One);
            this.GB_SearchHome.Controls.Add(this.RB_All);
            this.GB_SearchHome.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.GB_SearchHome.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.GB_SearchHome.Location = new System.Drawing.Point(7, 5);
            this.GB_SearchHome.Name = "GB_SearchHome";
            this.GB_SearchHome.Size = new System.Drawing.Size(506, 189);
            this.GB_SearchHome.TabIndex = 5;
            this.GB_SearchHome.TabStop = false;
            this.GB_SearchHome.Text = "Search Home";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.BTN_Stop);
            this.groupBox2.Controls.Add(this.BTN_Search);
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.groupBox2.Location = new System.Drawing.Point(327, 25);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(173, 157);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            // 
            // BTN_Stop
            // 
            this.BTN_Stop.Enabled = false;
            this.BTN_Stop.Location = new System.Drawing.Point(6, 88);
            this.BTN_Stop.Name = "BTN_Stop";
            this.BTN_Stop.Size = new System.Drawing.Size(161, 46);
            this.BTN_Stop.TabIndex = 1;
            this.BTN_Stop.Text = "Stop";
            this.BTN_Stop.UseVisualStyleBackColor = true;
            this.BTN_Stop.Click += new System.EventHandler(this.BTN_Stop_Click);
            // 
            // BTN_Search
            // 
            this.BTN_Search.Location = new System.Drawing.Point(6, 31);
            this.BTN_Search.Name = "BTN_Search";
            this.BTN_Search.Size = new System.Drawing.Size(161, 46);
            this.BTN_Search.TabIndex = 0;
            this.BTN_Search.Text = "Search";
            this.BTN_Search.UseVisualStyleBackColor = true;
            this.BTN_Search.Click += new System.EventHandler(this.BTN_Search_Click);
            // 
            // GB_One
            // 
            this.GB_One.Controls.Add(this.RB_R);
            this.GB_One.Controls.Add(this.RB_Y);
            this.GB_One.Controls.Add(this.RB_Z);
            this.GB_One.Controls.Add(this.RB_X);
            this.GB_One.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.GB_One.Location = new System.Drawing.Point(24, 99);
            this.GB_One.Name = "GB_One";
            this.GB_One.Size = new System.Drawing.Size(297, 83);
            this.GB_One.TabIndex = 2;
            this.GB_One.TabStop = false;
            this.GB_One.Text = "Select One Axis";
            this.GB_One.Visible = false;
            // 
            // RB_R
            // 
            this.RB_R.AutoSize = true;
            this.RB_R.Location = new System.Drawing.Point(161, 51);
            this.RB_R.Name = "RB_R";
            this.RB_R.Size = new System.Drawing.Size(110, 20);
            this.RB_R.TabIndex = 6;
            this.RB_R.Tag = "14";
            this.RB_R.Text = "R1 - Front";
            this.RB_R.UseVisualStyleBackColor = true;
            this.RB_R.Click += new System.EventHandler(this.RB_Click);
            // 
            // RB_Y
            // 
            this.RB_Y.AutoSize = true;
            this.RB_Y.Location = new System.Drawing.Point(161, 25);
            this.RB_Y.Name = "RB_Y";
            this.RB_Y.Size = new System.Drawing.Size(101, 20);
            this.RB_Y.TabIndex = 5;
            this.RB_Y.Tag = "1";
            this.RB_Y.Text = "Y - Front";
            this.RB_Y.UseVisualStyleBackColor = true;
            this.RB_Y.Click += new System.EventHandler(this.RB_Click);
            // 
            // RB_Z
            // 
            this.RB_Z.AutoSize = true;
            this.RB_Z.Location = new System.Drawing.Point(6, 51);
            this.RB_Z.Name = "RB_Z";
            this.RB_Z.Size = new System.Drawing.Size(110, 20);
            this.RB_Z.TabIndex = 3;
            this.RB_Z.Tag = "6";
            this.RB_Z.Text = "Z1 - Front";
            this.RB_Z.UseVisualStyleBackColor = true;
            this.RB_Z.Click += new System.EventHandler(this.RB_Click);
            // 
            // RB_X
            // 
            this.RB_X.AutoSize = true;
            this.RB_X.Checked = true;
            this.RB_X.Location = new System.Drawing.Point(6, 25);
            this.RB_X.Name = "RB_X";
            this.RB_X.Size = new System.Drawing.Size(102, 20);
            this.RB_X.TabIndex = 2;
            this.RB_X.TabStop = true;
            this.RB_X.Tag = "0";
            this.RB_X.Text = "X - Front";
            this.RB_X.UseVisualStyleBackColor = true;
            this.RB_X.Click += new System.EventHandler(this.RB_Click);
            // 
            // RB_One
            // 
            this.RB_One.AutoSize = true;
            this.RB_One.Location = new System.Drawing.Point(24, 63);
            this.RB_One.Name = "RB_One";
            this.RB_One.Size = new System.Drawing.Size(100, 20);
            this.RB_One.TabIndex = 1;
            this.RB_One.Text = "One Axis";
            this.RB_One.UseVisualStyleBackColor = true;
            this.RB_One.Click += new System.EventHandler(this.RB_One_Click);
            // 
            // RB_All
            // 
            this.RB_All.AutoSize = true;
            this.RB_All.Checked = true;
            this.RB_All.Location = new System.Drawing.Point(24, 37);
            this.RB_All.Name = "RB_All";
            this.RB_All.Size = new System.Drawing.Size(92, 20);
            this.RB_All.TabIndex = 0;
            this.RB_All.TabStop = true;
            this.RB_All.Text = "All Axes";
            this.RB_All.UseVisualStyleBackColor = true;
            this.RB_All.Click += new System.EventHandler(this.RB_All_Click);
            // 
            // UCSearchHome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GB_SearchHome);
            this.Name = "UCSearchHome";
            this.Size = new System.Drawing.Size(521, 198);
            this.GB_SearchHome.ResumeLayout(false);
            this.GB_SearchHome.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.GB_One.ResumeLayout(false);
            this.GB_One.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GB_SearchHome;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button BTN_Stop;
        private System.Windows.Forms.Button BTN_Search;
        private System.Windows.Forms.GroupBox GB_One;
        private System.Windows.Forms.RadioButton RB_R;
        private System.Windows.Forms.RadioButton RB_Y;
        private System.Windows.Forms.RadioButton RB_Z;
        private System.Windows.Forms.RadioButton RB_X;
        private System.Windows.Forms.RadioButton RB_One;
        private System.Windows.Forms.RadioButton RB_All;
    }
}
