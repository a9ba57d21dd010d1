namespace Optimizer
{
    partial class frmFeeder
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
            this.label1 = new System.Windows.Forms.Label();
            this.cboSlot1 = new System.Windows.Forms.ComboBox();
            this.cboSlot2 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboSlot3 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboSlot4 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboSlot5 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboSlot10 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboSlot9 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cboSlot8 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cboSlot7 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cboSlot6 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cboSlot15 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cboSlot14 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cboSlot13 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cboSlot12 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cboSlot11 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cboSlot20 = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cboSlot19 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cboSlot18 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cboSlot17 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cboSlot16 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Slot 1 :";
            // 
            // cboSlot1
            // 
            this.cboSlot1.FormattingEnabled = true;
            this.cboSlot1.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cboSlot1.Location = new System.Drawing.Point(62, 15);
            this.cboSlot1.Name = "cboSlot1";
            this.cboSlot1.Size = new System.Drawing.Size(49, 20);
            this.cboSlot1.TabIndex = 1;
            // 
            // cboSlot2
            // 
            this.cboSlot2.FormattingEnabled = true;
            this.cboSlot2.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cboSlot2.Location = new System.Drawing.Point(62, 44);
            this.cboSlot2.Name = "cboSlot2";
            this.cboSlot2.Size = new System.Drawing.Size(49, 20);
            this.cboSlot2.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "Slot 2 :";
            // 
            // cboSlot3
            // 
            this.cboSlot3.FormattingEnabled = true;
            this.cboSlot3.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cboSlot3.Location = new System.Drawing.Point(62, 73);
            this.cboSlot3.Name = "cboSlot3";
            this.cboSlot3.Size = new System.Drawing.Size(49, 20);
            this.cboSlot3.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "Slot 3 :";
            // 
            // cboSlot4
            // 
            this.cboSlot4.FormattingEnabled = true;
            this.cboSlot4.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cboSlot4.Location = new System.Drawing.Point(62, 102);
            this.cboSlot4.Name = "cboSlot4";
            this.cboSlot4.Size = new System.Drawing.Size(49, 20);
            this.cboSlot4.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "Slot 4 :";
            // 
            // cboSlot5
            // 
            this.cboSlot5.FormattingEnabled = true;
            this.cboSlot5.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cboSlot5.Location = new System.Drawing.Point(62, 131);
            this.cboSlot5.Name = "cboSlot5";
            this.cboSlot5.Size = new System.Drawing.Size(49, 20);
            this.cboSlot5.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 136);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "Slot 5 :";
            // 
            // cboSlot10
            // 
            this.cboSlot10.FormattingEnabled = true;
            this.cboSlot10.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cboSlot10.Location = new System.Drawing.Point(186, 131);
            this.cboSlot10.Name = "cboSlot10";
            this.cboSlot10.Size = new System.Drawing.Size(49, 20);
            this.cboSlot10.TabIndex = 19;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(136, 136);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 12);
            this.label6.TabIndex = 18;
            this.label6.Text = "Slot 10 :";
            // 
            // cboSlot9
            // 
            this.cboSlot9.FormattingEnabled = true;
            this.cboSlot9.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cboSlot9.Location = new System.Drawing.Point(186, 102);
            this.cboSlot9.Name = "cboSlot9";
            this.cboSlot9.Size = new System.Drawing.Size(49, 20);
            this.cboSlot9.TabIndex = 17;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(136, 107);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 12);
            this.label7.TabIndex = 16;
            this.label7.Text = "Slot 9 :";
            // 
            // cboSlot8
            // 
            this.cboSlot8.FormattingEnabled = true;
            this.cboSlot8.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cboSlot8.Location = new System.Drawing.Point(186, 73);
            this.cboSlot8.Name = "cboSlot8";
            this.cboSlot8.Size = new System.Drawing.Size(49, 20);
            this.cboSlot8.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(136, 78);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "Slot 8 :";
            // 
            // cboSlot7
            // 
            this.cboSlot7.FormattingEnabled = true;
            this.cboSlot7.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cboSlot7.Location = new System.Drawing.Point(186, 44);
            this.cboSlot7.Name = "cboSlot7";
            this.cboSlot7.Size = new System.Drawing.Size(49, 20);
            this.cboSlot7.TabIndex = 13;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(136, 49);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(44, 12);
            this.label9.TabIndex = 12;
            this.label9.Text = "Slot 7 :";
            // 
            // cboSlot6
            // 
            this.cboSlot6.FormattingEnabled = true;
            this.cboSlot6.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cboSlot6.Location = new System.Drawing.Point(186, 15);
            this.cboSlot6.Name = "cboSlot6";
            this.cboSlot6.Size = new System.Drawing.Size(49, 20);
            this.cboSlot6.TabIndex = 11;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(136, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(44, 12);
            this.label10.TabIndex = 10;
            this.label10.Text = "Slot 6 :";
            // 
            // cboSlot15
            // 
            this.cboSlot15.FormattingEnabled = true;
            this.cboSlot15.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cboSlot15.Location = new System.Drawing.Point(318, 129);
            this.cboSlot15.Name = "cboSlot15";
            this.cboSlot15.Size = new System.Drawing.Size(49, 20);
            this.cboSlot15.TabIndex = 29;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(268, 134);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 12);
            this.label11.TabIndex = 28;
            this.label11.Text = "Slot 15 :";
            // 
            // cboSlot14
            // 
            this.cboSlot14.FormattingEnabled = true;
            this.cboSlot14.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cboSlot14.Location = new System.Drawing.Point(318, 100);
            this.cboSlot14.Name = "cboSlot14";
            this.cboSlot14.Size = new System.Drawing.Size(49, 20);
            this.cboSlot14.TabIndex = 27;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(268, 105);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 12);
            this.label12.TabIndex = 26;
            this.label12.Text = "Slot 14 :";
            // 
            // cboSlot13
            // 
            this.cboSlot13.FormattingEnabled = true;
            this.cboSlot13.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cboSlot13.Location = new System.Drawing.Point(318, 71);
            this.cboSlot13.Name = "cboSlot13";
            this.cboSlot13.Size = new System.Drawing.Size(49, 20);
            this.cboSlot13.TabIndex = 25;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(268, 76);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(46, 12);
            this.label13.TabIndex = 24;
            this.label13.Text = "Slot 13:";
            // 
            // cboSlot12
            // 
            this.cboSlot12.FormattingEnabled = true;
            this.cboSlot12.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cboSlot12.Location = new System.Drawing.Point(318, 42);
            this.cboSlot12.Name = "cboSlot12";
            this.cboSlot12.Size = new System.Drawing.Size(49, 20);
            this.cboSlot12.TabIndex = 23;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(268, 47);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(50, 12);
            this.label14.TabIndex = 22;
            this.label14.Text = "Slot 12 :";
            // 
            // cboSlot11
            // 
            this.cboSlot11.FormattingEnabled = true;
            this.cboSlot11.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cboSlot11.Location = new System.Drawing.Point(318, 13);
            this.cboSlot11.Name = "cboSlot11";
            this.cboSlot11.Size = new System.Drawing.Size(49, 20);
            this.cboSlot11.TabIndex = 21;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(268, 18);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(46, 12);
            this.label15.TabIndex = 20;
            this.label15.Text = "Slot 11:";
            // 
            // cboSlot20
            // 
            this.cboSlot20.FormattingEnabled = true;
            this.cboSlot20.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cboSlot20.Location = new System.Drawing.Point(445, 129);
            this.cboSlot20.Name = "cboSlot20";
            this.cboSlot20.Size = new System.Drawing.Size(49, 20);
            this.cboSlot20.TabIndex = 39;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(395, 134);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(50, 12);
            this.label16.TabIndex = 38;
            this.label16.Text = "Slot 20 :";
            // 
            // cboSlot19
            // 
            this.cboSlot19.FormattingEnabled = true;
            this.cboSlot19.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cboSlot19.Location = new System.Drawing.Point(445, 100);
            this.cboSlot19.Name = "cboSlot19";
            this.cboSlot19.Size = new System.Drawing.Size(49, 20);
            this.cboSlot19.TabIndex = 37;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(395, 105);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(50, 12);
            this.label17.TabIndex = 36;
            this.label17.Text = "Slot 19 :";
            // 
            // cboSlot18
            // 
            this.cboSlot18.FormattingEnabled = true;
            this.cboSlot18.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cboSlot18.Location = new System.Drawing.Point(445, 71);
            this.cboSlot18.Name = "cboSlot18";
            this.cboSlot18.Size = new System.Drawing.Size(49, 20);
            this.cboSlot18.TabIndex = 35;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(395, 76);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(50, 12);
            this.label18.TabIndex = 34;
            this.label18.Text = "Slot 18 :";
            // 
            // cboSlot17
            // 
            this.cboSlot17.FormattingEnabled = true;
            this.cboSlot17.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cboSlot17.Location = new System.Drawing.Point(445, 42);
            this.cboSlot17.Name = "cboSlot17";
            this.cboSlot17.Size = new System.Drawing.Size(49, 20);
            this.cboSlot17.TabIndex = 33;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(395, 47);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(50, 12);
            this.label19.TabIndex = 32;
            this.label19.Text = "Slot 17 :";
            // 
            // cboSlot16
            // 
            this.cboSlot16.FormattingEnabled = true;
            this.cboSlot16.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cboSlot16.Location = new System.Drawing.Point(445, 13);
            this.cboSlot16.Name = "cboSlot16";
            this.cboSlot16.Size = new System.Drawing.Size(49, 20);
            this.cboSlot16.TabIndex = 31;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(395, 18);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(50, 12);
            this.label20.TabIndex = 30;
            this.label20.Text = "Slot 16 :";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(417, 168);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 41;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(336, 168);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 40;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmFeeder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 203);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cboSlot20);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.cboSlot19);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.cboSlot18);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.cboSlot17);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.cboSlot16);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.cboSlot15);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cboSlot14);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cboSlot13);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cboSlot12);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.cboSlot11);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.cboSlot10);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cboSlot9);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cboSlot8);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cboSlot7);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cboSlot6);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cboSlot5);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cboSlot4);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cboSlot3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboSlot2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboSlot1);
            this.Controls.Add(this.label1);
            this.Name = "frmFeeder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Feeder Slot";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboSlot1;
        private System.Windows.Forms.ComboBox cboSlot2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboSlot3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboSlot4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboSlot5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboSlot10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboSlot9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cboSlot8;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cboSlot7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cboSlot6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cboSlot15;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cboSlot14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cboSlot13;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cboSlot12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cboSlot11;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cboSlot20;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cboSlot19;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cboSlot18;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cboSlot17;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cboSlot16;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
    }
}
