namespace NorteVel {
    partial class UCConv {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.picOutLet = new System.Windows.Forms.PictureBox();
            this.picInLet = new System.Windows.Forms.PictureBox();
            this.picConv = new System.Windows.Forms.PictureBox();
            this.picPCB = new System.Windows.Forms.PictureBox();
            this.picPCB2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picOutLet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInLet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPCB2)).BeginInit();
            this.SuspendLayout();
            // 
            // picOutLet
            // 
            this.picOutLet.Image = global::NorteVel.Properties.Resources.OUT;
            this.picOutLet.Location = new System.Drawing.Point(411, 0);
            this.picOutLet.Name = "picOutLet";
            this.picOutLet.Size = new System.Drawing.Size(80, 65);
            this.picOutLet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOutLet.TabIndex = 2;
            this.picOutLet.TabStop = false;
            // 
            // picInLet
            // 
            this.picInLet.Image = global::NorteVel.Properties.Resources.IN;
            this.picInLet.Location = new System.Drawing.Point(122, 0);
            this.picInLet.Name = "picInLet";
            this.picInLet.Size = new System.Drawing.Size(80, 65);
            this.picInLet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInLet.TabIndex = 1;
            this.picInLet.TabStop = false;
            // 
            // picConv
            // 
            this.picConv.Image = global::NorteVel.Properties.Resources.Conveyor;
            this.picConv.Location = new System.Drawing.Point(208, 0);
            this.picConv.Name = "picConv";
            this.picConv.Size = new System.Drawing.Size(197, 65);
            this.picConv.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picConv.TabIndex = 0;
            this.picConv.TabStop = false;
            // 
            // picPCB
            // 
            this.picPCB.BackColor = System.Drawing.Color.DimGray;
            this.picPCB.Image = global::NorteVel.Properties.Resources.PCB;
            this.picPCB.Location = new System.Drawing.Point(313, 5);
            this.picPCB.Name = "picPCB";
            this.picPCB.Size = new System.Drawing.Size(70, 56);
            this.picPCB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPCB.TabIndex = 3;
            this.picPCB.TabStop = false;
            // 
            // picPCB2
            // 
            this.picPCB2.BackColor = System.Drawing.Color.DimGray;
            this.picPCB2.Image = global::NorteVel.Properties.Resources.PCB;
            this.picPCB2.Location = new System.Drawing.Point(230, 5);
            this.picPCB2.Name = "picPCB2";
            this.picPCB2.Size = new System.Drawing.Size(70, 56);
            this.picPCB2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPCB2.TabIndex = 4;
            this.picPCB2.TabStop = false;
            // 
            // UCConv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.picPCB2);
            this.Controls.Add(this.picPCB);
            this.Controls.Add(this.picOutLet);
            this.Controls.Add(this.picInLet);
            this.Controls.Add(this.picConv);
            this.Name = "UCConv";
            this.Size = new System.Drawing.Size(613, 68);
            ((System.ComponentModel.ISupportInitialize)(this.picOutLet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInLet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPCB2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox picConv;
        private System.Windows.Forms.PictureBox picInLet;
        private System.Windows.Forms.PictureBox picOutLet;
        private System.Windows.Forms.PictureBox picPCB;
        private System.Windows.Forms.PictureBox picPCB2;
    }
}
