namespace NorteVel
{
    partial class UCEnvironment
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
            this.grpNet = new System.Windows.Forms.GroupBox();
            this.lbl0 = new System.Windows.Forms.Label();
            this.lblIDValue = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.lblIPValue = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lblSocketValue = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lblNetValue = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lblConvValue = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.lblInfoValue = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lblSimulValue = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.lblDBValue = new System.Windows.Forms.Label();
            this.ucSearchHome = new UCSearchHome();
            this.ucSuctionBlow = new UCSuctionBlow();
            this.lstMessage = new System.Windows.Forms.ListBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.grpNet.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpNet
            // 
            this.grpNet.Controls.Add(this.lbl0);
            this.grpNet.Controls.Add(this.lblIDValue);
            this.grpNet.Controls.Add(this.lbl1);
            this.grpNet.Controls.Add(this.lblIPValue);
            this.grpNet.Controls.Add(this.lbl2);
            this.grpNet.Controls.Add(this.lblSocketValue);
            this.grpNet.Controls.Add(this.lbl3);
            this.grpNet.Controls.Add(this.lblNetValue);
            this.grpNet.Controls.Add(this.lbl4);
            this.grpNet.Controls.Add(this.lblConvValue);
            this.grpNet.Controls.Add(this.lbl5);
            this.grpNet.Controls.Add(this.lblInfoValue);
            this.grpNet.Controls.Add(this.lbl6);
            this.grpNet.Controls.Add(this.lblSimulValue);
            this.grpNet.Controls.Add(this.lbl7);
            this.grpNet.Controls.Add(this.lblDBValue);
            this.grpNet.ForeColor = System.Drawing.Color.White;
            this.grpNet.Location = new System.Drawing.Point(10, 10);
            this.grpNet.Name = "grpNet";
            this.grpNet.Size = new System.Drawing.Size(680, 210);
            this.grpNet.Text = "Network";
            // 
            // lbl0
            // 
            this.lbl0.ForeColor = System.Drawing.Color.White;
            this.lbl0.Location = new System.Drawing.Point(10, 20);
            this.lbl0.Name = "lbl0";
            this.lbl0.Size = new System.Drawing.Size(110, 21);
            this.lbl0.Text = "MMI ID";
            this.lbl0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIDValue
            // 
            this.lblIDValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblIDValue.Location = new System.Drawing.Point(130, 20);
            this.lblIDValue.Name = "lblIDValue";
            this.lblIDValue.Size = new System.Drawing.Size(540, 21);
            this.lblIDValue.Text = "";
            this.lblIDValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl1
            // 
            this.lbl1.ForeColor = System.Drawing.Color.White;
            this.lbl1.Location = new System.Drawing.Point(10, 43);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(110, 21);
            this.lbl1.Text = "Controller IP";
            this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIPValue
            // 
            this.lblIPValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblIPValue.Location = new System.Drawing.Point(130, 43);
            this.lblIPValue.Name = "lblIPValue";
            this.lblIPValue.Size = new System.Drawing.Size(540, 21);
            this.lblIPValue.Text = "";
            this.lblIPValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl2
            // 
            this.lbl2.ForeColor = System.Drawing.Color.White;
            this.lbl2.Location = new System.Drawing.Point(10, 66);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(110, 21);
            this.lbl2.Text = "Socket";
            this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSocketValue
            // 
            this.lblSocketValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblSocketValue.Location = new System.Drawing.Point(130, 66);
            this.lblSocketValue.Name = "lblSocketValue";
            this.lblSocketValue.Size = new System.Drawing.Size(540, 21);
            this.lblSocketValue.Text = "";
            this.lblSocketValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl3
            // 
            this.lbl3.ForeColor = System.Drawing.Color.White;
            this.lbl3.Location = new System.Drawing.Point(10, 89);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(110, 21);
            this.lbl3.Text = "Network";
            this.lbl3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNetValue
            // 
            this.lblNetValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblNetValue.Location = new System.Drawing.Point(130, 89);
            this.lblNetValue.Name = "lblNetValue";
            this.lblNetValue.Size = new System.Drawing.Size(540, 21);
            this.lblNetValue.Text = "";
            this.lblNetValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl4
            // 
            this.lbl4.ForeColor = System.Drawing.Color.White;
            this.lbl4.Location = new System.Drawing.Point(10, 112);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(110, 21);
            this.lbl4.Text = "Conveyor";
            this.lbl4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblConvValue
            // 
            this.lblConvValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblConvValue.Location = new System.Drawing.Point(130, 112);
            this.lblConvValue.Name = "lblConvValue";
            this.lblConvValue.Size = new System.Drawing.Size(540, 21);
            this.lblConvValue.Text = "";
            this.lblConvValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl5
            // 
            this.lbl5.ForeColor = System.Drawing.Color.White;
            this.lbl5.Location = new System.Drawing.Point(10, 135);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(110, 21);
            this.lbl5.Text = "Connection";
            this.lbl5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInfoValue
            // 
            this.lblInfoValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblInfoValue.Location = new System.Drawing.Point(130, 135);
            this.lblInfoValue.Name = "lblInfoValue";
            this.lblInfoValue.Size = new System.Drawing.Size(540, 21);
            this.lblInfoValue.Text = "";
            this.lblInfoValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl6
            // 
            this.lbl6.ForeColor = System.Drawing.Color.White;
            this.lbl6.Location = new System.Drawing.Point(10, 158);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(110, 21);
            this.lbl6.Text = "Simulation";
            this.lbl6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSimulValue
            // 
            this.lblSimulValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblSimulValue.Location = new System.Drawing.Point(130, 158);
            this.lblSimulValue.Name = "lblSimulValue";
            this.lblSimulValue.Size = new System.Drawing.Size(540, 21);
            this.lblSimulValue.Text = "";
            this.lblSimulValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl7
            // 
            this.lbl7.ForeColor = System.Drawing.Color.White;
            this.lbl7.Location = new System.Drawing.Point(10, 181);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(110, 21);
            this.lbl7.Text = "Databases";
            this.lbl7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDBValue
            // 
            this.lblDBValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblDBValue.Location = new System.Drawing.Point(130, 181);
            this.lblDBValue.Name = "lblDBValue";
            this.lblDBValue.Size = new System.Drawing.Size(540, 21);
            this.lblDBValue.Text = "";
            this.lblDBValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucSearchHome
            // 
            this.ucSearchHome.Location = new System.Drawing.Point(10, 230);
            this.ucSearchHome.Name = "ucSearchHome";
            this.ucSearchHome.TabIndex = 1;
            // 
            // ucSuctionBlow
            // 
            this.ucSuctionBlow.Location = new System.Drawing.Point(10, 480);
            this.ucSuctionBlow.Name = "ucSuctionBlow";
            this.ucSuctionBlow.TabIndex = 2;
            // 
            // lstMessage
            // 
            this.lstMessage.BackColor = System.Drawing.Color.Black;
            this.lstMessage.ForeColor = System.Drawing.Color.Orange;
            this.lstMessage.Location = new System.Drawing.Point(620, 230);
            this.lstMessage.Name = "lstMessage";
            this.lstMessage.Size = new System.Drawing.Size(300, 380);
            this.lstMessage.TabIndex = 3;
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.DimGray;
            this.btnUpdate.ForeColor = System.Drawing.Color.White;
            this.btnUpdate.Location = new System.Drawing.Point(620, 612);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(300, 26);
            this.btnUpdate.TabIndex = 4;
            this.btnUpdate.Text = "Update check";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // UCEnvironment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.lstMessage);
            this.Controls.Add(this.ucSuctionBlow);
            this.Controls.Add(this.ucSearchHome);
            this.Controls.Add(this.grpNet);
            this.BackColor = System.Drawing.Color.Black;
            this.Size = new System.Drawing.Size(930, 640);
            this.Name = "UCEnvironment";
            this.grpNet.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpNet;
        private System.Windows.Forms.Label lbl0;
        private System.Windows.Forms.Label lblIDValue;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.Label lblIPValue;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label lblSocketValue;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Label lblNetValue;
        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Label lblConvValue;
        private System.Windows.Forms.Label lbl5;
        private System.Windows.Forms.Label lblInfoValue;
        private System.Windows.Forms.Label lbl6;
        private System.Windows.Forms.Label lblSimulValue;
        private System.Windows.Forms.Label lbl7;
        private System.Windows.Forms.Label lblDBValue;
        private UCSearchHome ucSearchHome;
        private UCSuctionBlow ucSuctionBlow;
        private System.Windows.Forms.ListBox lstMessage;
        private System.Windows.Forms.Button btnUpdate;
    }
}
