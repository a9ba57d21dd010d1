/*
 * A user control that works as a run/pause button made of one stretched picture. Clicks on the
 * picture are passed to subscribers of OnClickRunEvent. The image is picked from Define.RunMode:
 * Pause images while the mode is P1_Init or P1_Ready, Run images otherwise, with "Over" variants
 * on hover. Nothing here watches RunMode, so ImageChange is how the resting image is brought back
 * in line after the mode changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorteVel
{
    public class UCProdBtn : UserControl
    {
        private IContainer components = null;
        private PictureBox picRunPause;

        public delegate void OnClickEventHandler(object sender, EventArgs e);
        public event OnClickEventHandler OnClickRunEvent;

        public UCProdBtn()
        {
            InitializeComponent();
        }

        private void picRunPause_Click(object sender, EventArgs e)
        {
            // The sender passed on is the picture box, not this control.
            OnClickRunEvent(sender, e);
        }


        /// <summary>
        /// MouseHover fires only after the pointer rests briefly, so the highlight appears with a
        /// short delay.
        /// </summary>
        private void picRunPause_MouseHover(object sender, EventArgs e)
        {
            if (Define.RunMode == (int)Define.RunModeType.P1_Init ||
                Define.RunMode == (int)Define.RunModeType.P1_Ready)
                picRunPause.Image = Properties.Resources.PauseOver;
            else
                picRunPause.Image = Properties.Resources.RunOver;
        }

        private void picRunPause_MouseLeave(object sender, EventArgs e)
        {
            if (Define.RunMode == (int)Define.RunModeType.P1_Init ||
                    Define.RunMode == (int)Define.RunModeType.P1_Ready)
                picRunPause.Image = Properties.Resources.Pause;
            else
                picRunPause.Image = Properties.Resources.Run;
        }


        /// <summary>
        /// Uses the same mode test as MouseLeave, so it shows the non-hover image even if the
        /// pointer is over the button.
        /// </summary>
        public void ImageChange()
        {
            if (Define.RunMode == (int)Define.RunModeType.P1_Init ||
        Define.RunMode == (int)Define.RunModeType.P1_Ready)
                picRunPause.Image = Properties.Resources.Pause;
            else
                picRunPause.Image = Properties.Resources.Run;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The picture fills the control and starts on the Run image, whatever RunMode is at
        /// creation.
        /// </summary>
        private void InitializeComponent()
        {
            this.picRunPause = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picRunPause)).BeginInit();
            this.SuspendLayout();
            // 
            // picRunPause
            // 
            this.picRunPause.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picRunPause.Image = global::NorteVel.Properties.Resources.Run;
            this.picRunPause.Location = new System.Drawing.Point(0, 0);
            this.picRunPause.Name = "picRunPause";
            this.picRunPause.Size = new System.Drawing.Size(165, 146);
            this.picRunPause.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picRunPause.TabIndex = 4;
            this.picRunPause.TabStop = false;
            this.picRunPause.Click += new System.EventHandler(this.picRunPause_Click);
            this.picRunPause.MouseLeave += new System.EventHandler(this.picRunPause_MouseLeave);
            this.picRunPause.MouseHover += new System.EventHandler(this.picRunPause_MouseHover);
            // 
            // UCProdBtn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picRunPause);
            this.DoubleBuffered = true;
            this.Name = "UCProdBtn";
            this.Size = new System.Drawing.Size(165, 146);
            ((System.ComponentModel.ISupportInitialize)(this.picRunPause)).EndInit();
            this.ResumeLayout(false);
        }
    }


}
