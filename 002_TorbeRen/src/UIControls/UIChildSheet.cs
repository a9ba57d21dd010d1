using System.Drawing;
using System.Windows.Forms;

using System;
using TorbeRen.EArgs;

namespace TorbeRen.UIControls
{
    /*******************************************************************************************************
     * 2013.4.24.
     * Name : UIChildSheet.cs
     * Mother Class : UIChildSheet.
     * Describe : Base Sheet For 'UIMainSheet', 'UIDetailSheet', Child Sheet etc....
     * *****************************************************************************************************/
    public class UIChildSheet : System.Windows.Forms.UserControl
    {
        /* Events */
        public event System.EventHandler<TorbeRenEvtArgs> EvtActivated;

        /* Declare Property */
        public bool ACTIVATED { get; set; }
        public int INDEX { get; set; } // Index for Panel Contorl

        private string m_depthString;

        public string DEPTH_STRING
        {
            get
            {
                return m_depthString;
            }
        }

        private Image m_baseImage;

        private System.ComponentModel.IContainer components = null;

        public object Tag2 { get; set; }

        public UIChildSheet()
        {
            this.InitializeComponent();
            /* DELEGATE DB TO NULL */
            this.EvtActivated = null;

            this.ACTIVATED = false;

            this.INDEX = -1;
        }



        /// <summary>
        /// Set The Current Sheet's Base Depth. Each Child Class Have Unique Depth. Let him give his depth
        /// </summary>
        /// <param name="myimage"></param>
        /// <param name="main"></param>
        /// <param name="sub"></param>
        /// <param name="describe"></param>
        public void SetBaseDepth(Image myimage, string main, string sub, string describe)
        {
            // Example: sub "X1" and describe "Test1" give "X1 (Test1)". With main "Home" the path
            // becomes "Home ▶ X1 (Test1)".
            string buf = String.Format("{0} ({1})", sub, describe); // [X1]: (Test1)

            // This replaces the whole path and drops any segments added by AddDepth, so call it
            // before AddDepth.
            this.m_depthString = main + " ▶ " + buf;

            // The icon is scaled to 24x24 for the breadcrumb, whatever its source size.
            this.m_baseImage = (Image)TorbeRen.Common.LibGlobal.
                    g_ImageHander.ResizeImage(myimage, 24, 24);
        }

        private void UIChildSheet_Load(Object sender, EventArgs e)
        {

        }


        public Image GetBaseImage()
        {
            return m_baseImage;
        }

        /// <summary>
        /// Add Depth String To Current Sheet
        /// </summary>
        /// <param name="strDepth"></param>
        public void AddDepth(string strDepth)
        {
            // Each call appends one segment after a separator. Repeating a call repeats the
            // segment.
            this.m_depthString += " ▶ ";
            this.m_depthString += strDepth;
        }


        private void UIChildSheet_VisibleChanged(object sender, EventArgs e)
        {
            /* Every Child Class Should Be Send Event About Their Activation 
             * To Main Sheet. For Activation Manage, 
             * 만약 해당 이벤트가 Main Sheet로 연결되지 않았다면 이 SubClass는 DELETE 되어야 한다.*/
            if (this.Visible == true)
            {
                // Only a change to visible raises the event. Hiding raises nothing. With no
                // subscriber, nothing is sent.
                if (this.EvtActivated != null)
                {
                    // SEND Parent class TRUE
                    this.EvtActivated(this, new TorbeRenEvtArgs(true, null));
                }
            }
        }

        /// <summary>
        /// 2013.5.4
        /// 이 시트가 Active 되었음을 메인 객체에 알림
        /// </summary>
        public void SheetActived()
        {
            if (this.EvtActivated != null)
            {
                // Handlers get null event args here, unlike the visibility path, so they must
                // accept both.
                this.EvtActivated(this, null);
            }
        }

        /// <summary>
        /// 이벤트 발생 시 Child가 Parent와 연결되었는지 여부에 따라 App 전체의 폭탄 상황과 연계될 수 있다.
        /// </summary>
        /// <param name="bActivated"></param>
        public virtual void TreatActivation(bool bActivated)
        {
            // This only records the flag. Overrides should call the base so ACTIVATED stays in
            // step.
            this.ACTIVATED = bActivated;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UIBaseSheet";
            this.Load += new System.EventHandler(this.UIChildSheet_Load);
            this.VisibleChanged += new System.EventHandler(this.UIChildSheet_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
