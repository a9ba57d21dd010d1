namespace NorteVel
{
    partial class UCProduct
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
            this.ucProdBtn = new UCProdBtn();
            this.ucConv = new UCConv();
            this.lblRunState = new System.Windows.Forms.Label();
            this.grpProd = new System.Windows.Forms.GroupBox();
            this.lbl0 = new System.Windows.Forms.Label();
            this.lblJobValue = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.lblPlanValue = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lblOutputValue = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lblBlockValue = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lblBadValue = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.lblStepValue = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lblRemainValue = new System.Windows.Forms.Label();
            this.lblR0 = new System.Windows.Forms.Label();
            this.lblSpeedValue = new System.Windows.Forms.Label();
            this.lblR1 = new System.Windows.Forms.Label();
            this.lblAirValue = new System.Windows.Forms.Label();
            this.lblR2 = new System.Windows.Forms.Label();
            this.lblFeederValue = new System.Windows.Forms.Label();
            this.prgSpeed = new System.Windows.Forms.ProgressBar();
            this.lstMessage = new System.Windows.Forms.ListBox();
            this.grpProd.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucProdBtn
            // 
            this.ucProdBtn.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.ucProdBtn.Location = new System.Drawing.Point(10, 10);
            this.ucProdBtn.Name = "ucProdBtn";
            this.ucProdBtn.Size = new System.Drawing.Size(165, 146);
            this.ucProdBtn.TabIndex = 0;
            // 
            // ucConv
            // 
            this.ucConv.Location = new System.Drawing.Point(190, 10);
            this.ucConv.Name = "ucConv";
            this.ucConv.TabIndex = 1;
            // 
            // lblRunState
            // 
            this.lblRunState.BackColor = System.Drawing.Color.Maroon;
            this.lblRunState.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lblRunState.ForeColor = System.Drawing.Color.White;
            this.lblRunState.Location = new System.Drawing.Point(10, 165);
            this.lblRunState.Name = "lblRunState";
            this.lblRunState.Size = new System.Drawing.Size(165, 30);
            this.lblRunState.Text = "STOP";
            this.lblRunState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpProd
            // 
            this.grpProd.Controls.Add(this.lbl0);
            this.grpProd.Controls.Add(this.lblJobValue);
            this.grpProd.Controls.Add(this.lbl1);
            this.grpProd.Controls.Add(this.lblPlanValue);
            this.grpProd.Controls.Add(this.lbl2);
            this.grpProd.Controls.Add(this.lblOutputValue);
            this.grpProd.Controls.Add(this.lbl3);
            this.grpProd.Controls.Add(this.lblBlockValue);
            this.grpProd.Controls.Add(this.lbl4);
            this.grpProd.Controls.Add(this.lblBadValue);
            this.grpProd.Controls.Add(this.lbl5);
            this.grpProd.Controls.Add(this.lblStepValue);
            this.grpProd.Controls.Add(this.lbl6);
            this.grpProd.Controls.Add(this.lblRemainValue);
            this.grpProd.Controls.Add(this.lblR0);
            this.grpProd.Controls.Add(this.lblSpeedValue);
            this.grpProd.Controls.Add(this.lblR1);
            this.grpProd.Controls.Add(this.lblAirValue);
            this.grpProd.Controls.Add(this.lblR2);
            this.grpProd.Controls.Add(this.lblFeederValue);
            this.grpProd.Controls.Add(this.prgSpeed);
            this.grpProd.ForeColor = System.Drawing.Color.White;
            this.grpProd.Location = new System.Drawing.Point(10, 205);
            this.grpProd.Name = "grpProd";
            this.grpProd.Size = new System.Drawing.Size(680, 190);
            this.grpProd.Text = "Production";
            // 
            // lbl0
            // 
            this.lbl0.ForeColor = System.Drawing.Color.White;
            this.lbl0.Location = new System.Drawing.Point(10, 20);
            this.lbl0.Name = "lbl0";
            this.lbl0.Size = new System.Drawing.Size(110, 21);
            this.lbl0.Text = "Job";
            this.lbl0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblJobValue
            // 
            this.lblJobValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblJobValue.Location = new System.Drawing.Point(130, 20);
            this.lblJobValue.Name = "lblJobValue";
            this.lblJobValue.Size = new System.Drawing.Size(540, 21);
            this.lblJobValue.Text = "";
            this.lblJobValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl1
            // 
            this.lbl1.ForeColor = System.Drawing.Color.White;
            this.lbl1.Location = new System.Drawing.Point(10, 43);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(110, 21);
            this.lbl1.Text = "Plan";
            this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPlanValue
            // 
            this.lblPlanValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblPlanValue.Location = new System.Drawing.Point(130, 43);
            this.lblPlanValue.Name = "lblPlanValue";
            this.lblPlanValue.Size = new System.Drawing.Size(200, 21);
            this.lblPlanValue.Text = "";
            this.lblPlanValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl2
            // 
            this.lbl2.ForeColor = System.Drawing.Color.White;
            this.lbl2.Location = new System.Drawing.Point(10, 66);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(110, 21);
            this.lbl2.Text = "Output";
            this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOutputValue
            // 
            this.lblOutputValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblOutputValue.Location = new System.Drawing.Point(130, 66);
            this.lblOutputValue.Name = "lblOutputValue";
            this.lblOutputValue.Size = new System.Drawing.Size(200, 21);
            this.lblOutputValue.Text = "";
            this.lblOutputValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl3
            // 
            this.lbl3.ForeColor = System.Drawing.Color.White;
            this.lbl3.Location = new System.Drawing.Point(10, 89);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(110, 21);
            this.lbl3.Text = "Block";
            this.lbl3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBlockValue
            // 
            this.lblBlockValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblBlockValue.Location = new System.Drawing.Point(130, 89);
            this.lblBlockValue.Name = "lblBlockValue";
            this.lblBlockValue.Size = new System.Drawing.Size(200, 21);
            this.lblBlockValue.Text = "";
            this.lblBlockValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl4
            // 
            this.lbl4.ForeColor = System.Drawing.Color.White;
            this.lbl4.Location = new System.Drawing.Point(10, 112);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(110, 21);
            this.lbl4.Text = "Bad block";
            this.lbl4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBadValue
            // 
            this.lblBadValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblBadValue.Location = new System.Drawing.Point(130, 112);
            this.lblBadValue.Name = "lblBadValue";
            this.lblBadValue.Size = new System.Drawing.Size(200, 21);
            this.lblBadValue.Text = "";
            this.lblBadValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl5
            // 
            this.lbl5.ForeColor = System.Drawing.Color.White;
            this.lbl5.Location = new System.Drawing.Point(10, 135);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(110, 21);
            this.lbl5.Text = "Step";
            this.lbl5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStepValue
            // 
            this.lblStepValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblStepValue.Location = new System.Drawing.Point(130, 135);
            this.lblStepValue.Name = "lblStepValue";
            this.lblStepValue.Size = new System.Drawing.Size(200, 21);
            this.lblStepValue.Text = "";
            this.lblStepValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl6
            // 
            this.lbl6.ForeColor = System.Drawing.Color.White;
            this.lbl6.Location = new System.Drawing.Point(10, 158);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(110, 21);
            this.lbl6.Text = "Remain time";
            this.lbl6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRemainValue
            // 
            this.lblRemainValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblRemainValue.Location = new System.Drawing.Point(130, 158);
            this.lblRemainValue.Name = "lblRemainValue";
            this.lblRemainValue.Size = new System.Drawing.Size(200, 21);
            this.lblRemainValue.Text = "";
            this.lblRemainValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblR0
            // 
            this.lblR0.ForeColor = System.Drawing.Color.White;
            this.lblR0.Location = new System.Drawing.Point(350, 43);
            this.lblR0.Name = "lblR0";
            this.lblR0.Size = new System.Drawing.Size(80, 21);
            this.lblR0.Text = "Speed";
            this.lblR0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSpeedValue
            // 
            this.lblSpeedValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblSpeedValue.Location = new System.Drawing.Point(440, 43);
            this.lblSpeedValue.Name = "lblSpeedValue";
            this.lblSpeedValue.Size = new System.Drawing.Size(230, 21);
            this.lblSpeedValue.Text = "";
            this.lblSpeedValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblR1
            // 
            this.lblR1.ForeColor = System.Drawing.Color.White;
            this.lblR1.Location = new System.Drawing.Point(350, 66);
            this.lblR1.Name = "lblR1";
            this.lblR1.Size = new System.Drawing.Size(80, 21);
            this.lblR1.Text = "Air filter";
            this.lblR1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAirValue
            // 
            this.lblAirValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblAirValue.Location = new System.Drawing.Point(440, 66);
            this.lblAirValue.Name = "lblAirValue";
            this.lblAirValue.Size = new System.Drawing.Size(230, 21);
            this.lblAirValue.Text = "";
            this.lblAirValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblR2
            // 
            this.lblR2.ForeColor = System.Drawing.Color.White;
            this.lblR2.Location = new System.Drawing.Point(350, 89);
            this.lblR2.Name = "lblR2";
            this.lblR2.Size = new System.Drawing.Size(80, 21);
            this.lblR2.Text = "Feeders";
            this.lblR2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFeederValue
            // 
            this.lblFeederValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblFeederValue.Location = new System.Drawing.Point(440, 89);
            this.lblFeederValue.Name = "lblFeederValue";
            this.lblFeederValue.Size = new System.Drawing.Size(230, 21);
            this.lblFeederValue.Text = "";
            this.lblFeederValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // prgSpeed
            // 
            this.prgSpeed.Location = new System.Drawing.Point(350, 112);
            this.prgSpeed.Maximum = 100;
            this.prgSpeed.Name = "prgSpeed";
            this.prgSpeed.Size = new System.Drawing.Size(320, 20);
            // 
            // lstMessage
            // 
            this.lstMessage.BackColor = System.Drawing.Color.Black;
            this.lstMessage.ForeColor = System.Drawing.Color.Orange;
            this.lstMessage.Location = new System.Drawing.Point(10, 405);
            this.lstMessage.Name = "lstMessage";
            this.lstMessage.Size = new System.Drawing.Size(680, 150);
            this.lstMessage.TabIndex = 3;
            // 
            // UCProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstMessage);
            this.Controls.Add(this.grpProd);
            this.Controls.Add(this.lblRunState);
            this.Controls.Add(this.ucConv);
            this.Controls.Add(this.ucProdBtn);
            this.BackColor = System.Drawing.Color.Black;
            this.Size = new System.Drawing.Size(700, 560);
            this.Name = "UCProduct";
            this.grpProd.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private UCProdBtn ucProdBtn;
        private UCConv ucConv;
        private System.Windows.Forms.Label lblRunState;
        private System.Windows.Forms.GroupBox grpProd;
        private System.Windows.Forms.Label lbl0;
        private System.Windows.Forms.Label lblJobValue;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.Label lblPlanValue;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label lblOutputValue;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Label lblBlockValue;
        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Label lblBadValue;
        private System.Windows.Forms.Label lbl5;
        private System.Windows.Forms.Label lblStepValue;
        private System.Windows.Forms.Label lbl6;
        private System.Windows.Forms.Label lblRemainValue;
        private System.Windows.Forms.Label lblR0;
        private System.Windows.Forms.Label lblSpeedValue;
        private System.Windows.Forms.Label lblR1;
        private System.Windows.Forms.Label lblAirValue;
        private System.Windows.Forms.Label lblR2;
        private System.Windows.Forms.Label lblFeederValue;
        private System.Windows.Forms.ProgressBar prgSpeed;
        private System.Windows.Forms.ListBox lstMessage;
    }
}
