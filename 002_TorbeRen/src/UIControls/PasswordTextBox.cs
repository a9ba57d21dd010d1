#region Imports

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using TorbeRen.Common;

#endregion

namespace TorbeRen.UIControls
{
	public class PasswordTextBox : TextBox
    {
        private const int VK_CAPITAL = 0x14;
        private const int VK_INSERT = 0x2D;
        private const int VK_OVERWRITE = 0x2D;
        private const int VK_NUMLOCK = 0x90;
        private const int VK_SCROLL = 0x91;

        private const int KEYEVENTF_EXTENDEDKEY = 0x0001;
        private const int KEYEVENTF_KEYUP = 0x0002;

		private System.ComponentModel.IContainer components;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern bool PostMessage(IntPtr hwnd, int msg, int wparam, int lparam);

        [DllImport("user32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, int dwExtraInfo);

        public bool InsertMode
        {
            get { return m_bInsertMode; }
        }
        /// <summary>
        /// Starts in insert mode and changes only through SetInsertMode.
        /// </summary>
        private bool m_bInsertMode = true;

		public PasswordTextBox()
		{
			InitializeComponent();
		}

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
        }

        #region Caret Handling

		/// <summary>
		/// Display the caret
		/// </summary>
        public void UpdateCaret()
		{
			// If something is selected, the caret is not displayed
			if (this.SelectionLength > 1)
				return;

			// If insert mode is set, nothing is selected. Otherwise, one character is selected
			if (m_bInsertMode)
				this.SelectionLength = 0;
			else
				this.SelectionLength = 1;
		}

		/// <summary>
		/// Send a given key, using the VirtualKey code
		/// </summary>
		public void SendKey(Keys key)
		{
			Keys ekey = (Keys)Enum.Parse(typeof(Keys), key.ToString());
			int nKey = System.Convert.ToInt32(ekey);

			// WM_CHAR takes the value as a character code, so the Keys value is used directly as
			// the character. For example, Keys.A (65) arrives as 'A'.
			Window.SendMessage(this.Handle, 0x0102 /* WM_CHAR */, nKey, 0);

            this.Focus();
		}


		/// <summary>
		/// Send a given key, using the Char value
		/// </summary>
		public void SendKey(char ch)
		{
			int nKey = System.Convert.ToInt32(ch);

            Window.SendMessage(this.Handle, 0x0102 /* WM_CHAR */, nKey, 0);

            this.Focus();
		}

		/// <summary>
		/// Send a given key, using the Integer (VirtualKey) value
		/// </summary>
        public void SendKey(int nKey)
        {
            // Unlike the other overloads, this one leaves focus unchanged.
            Window.SendMessage(this.Handle, 0x0102 /* WM_CHAR */, nKey, 0);
        }

        /// <summary>
        /// Send a given key, using the Integer (VirtualKey) value
        /// </summary>
        public void SendKeyEx(int wParam, int lParam)
        {
            if (wParam == VK_CAPITAL)
            {
                // Caps Lock goes through keybd_event into the system input stream, not to this
                // control's handle. The down-then-up pair toggles the keyboard's caps state.
                keybd_event(VK_CAPITAL, 0x45, 0, 0);
                keybd_event(VK_CAPITAL, 0x45, KEYEVENTF_KEYUP, 0);
            }
            else
            {
                // Only WM_KEYDOWN is sent here, and no matching key-up follows.
                Window.SendMessage(this.Handle, Constants.WM_KEYDOWN, wParam, lParam);
            }

            this.Focus();
        }

		/// <summary>
		/// Set the insert/replace mode
		/// </summary>
		public void SetInsertMode(bool bInsert)
		{
			// bChanged is true only when the requested mode differs from the current one, so
			// repeated calls with the same value send no key presses.
			Boolean bChanged = false;

			if (bInsert)
			{
				if (!m_bInsertMode)
					bChanged = true;

				m_bInsertMode = true;
			}
			else
			{
				if (m_bInsertMode)
					bChanged = true;

				m_bInsertMode = false;
			}

			//
			// If the insert mode changed, toggle it by pressing and releasing the "Insert" key
			//
			if (bChanged)
			{
				Keys key = (Keys)Enum.Parse(typeof(Keys), Keys.Insert.ToString());
				int nKey = System.Convert.ToInt32(key);

				// The Insert down/up pair is sent after m_bInsertMode is updated. UpdateCaret
				// reads the field, not the control's state.
				Window.SendMessage(this.Handle, Constants.WM_KEYDOWN, nKey, 0);
				Window.SendMessage(this.Handle, Constants.WM_KEYUP, nKey, 0);
			}

			//
			// Display the caret
			//
			UpdateCaret();
		}
        #endregion

        #region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();

            //
			// PasswordTextBox
			//
			this.Name = "PasswordTextBox";
			this.Size = new System.Drawing.Size(185, 50);

			this.ResumeLayout(false);
		}
		#endregion

		#endregion
    }
}
