/*
 * Extends RichTextBox with helpers that feed keyboard input into its own window and track an
 * insert or overwrite mode. Characters arrive as WM_CHAR (258) and keys as WM_KEYDOWN (256)
 * through a SendMessage wrapper, while Caps Lock goes through keybd_event. IsKeyOn reads toggle
 * states with GetKeyState. SetInsertMode keeps m_bInsertMode in step with the control, and
 * UpdateCaret then shows overwrite mode as a one-character selection.
 */
namespace TorbeRen.UIControls {
    public class CustomTextBox : System.Windows.Forms.RichTextBox {
        private const int VK_CAPITAL = 20;
        private const int VK_INSERT = 45;
        private const int VK_OVERWRITE = 45;
        private const int VK_NUMLOCK = 144;
        private const int VK_SCROLL = 145;
        private const int KEYEVENTF_EXTENDEDKEY = 1;
        private const int KEYEVENTF_KEYUP = 2;
        private System.ComponentModel.IContainer components;
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetKeyState", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern short GetKeyState(int keyCode);
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "PostMessage", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        internal static extern bool PostMessage(System.IntPtr hwnd, int msg, int wparam, int lparam);
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "keybd_event")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, int dwExtraInfo);
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
        /// <summary>
        /// The low-order bit of GetKeyState is the key's toggle state, so for VK_CAPITAL this is
        /// true while Caps Lock is on.
        /// </summary>
        public bool IsKeyOn(int nKey) {
            return (GetKeyState(nKey) & 1) > 0;
        }
        public bool InsertMode {
            get {
                return m_bInsertMode;
            }
        }
        /// <summary>
        /// Starts true, matching the insert mode a new RichTextBox begins in; only SetInsertMode
        /// changes it.
        /// </summary>
        private bool m_bInsertMode = true;
        public CustomTextBox() {
            InitializeComponent();
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe) {
            base.OnPaint(pe);
        }
        protected override void OnGotFocus(System.EventArgs e) {
            base.OnGotFocus(e);
        }
        /// <summary>
        /// A selection longer than one character is left untouched. Otherwise, overwrite mode
        /// selects the single character after the caret and insert mode collapses the selection.
        /// </summary>
        public void UpdateCaret() {
            if (this.SelectionLength > 1) {
                return;
            }
            if (m_bInsertMode) {
                this.SelectionLength = 0;
                return;
            }
            this.SelectionLength = 1;
        }
        public void SendKey(System.Windows.Forms.Keys key) {
            // Parsing the key's own name gives back the same value, and that numeric Keys value is
            // sent as a character code; for example, Keys.A (65) arrives as 'A'.
            System.Windows.Forms.Keys parsedKey = (System.Windows.Forms.Keys)System.Enum.Parse(typeof(System.Windows.Forms.Keys), key.ToString());
            int keyCode = System.Convert.ToInt32(parsedKey);
            TorbeRen.Common.Window.SendMessage(this.Handle, 258, keyCode, 0);
            this.Focus();
        }
        public void SendKey(char ch) {
            int keyCode = System.Convert.ToInt32(ch);
            TorbeRen.Common.Window.SendMessage(this.Handle, 258, keyCode, 0);
            this.Focus();
        }
        /// <summary>
        /// Unlike the other overloads, this one leaves focus where it is.
        /// </summary>
        public void SendKey(int nKey) {
            TorbeRen.Common.Window.SendMessage(this.Handle, 258, nKey, 0);
        }
        public void SendKeyEx(int wParam, int lParam) {
            // keybd_event injects a press and a release (flag 2 is key-up) into system input,
            // which changes the global Caps Lock state. Every other key gets only a WM_KEYDOWN to
            // this window, with no matching key-up.
            if (wParam == VK_CAPITAL) {
                keybd_event(VK_CAPITAL, 69, 0u, 0);
                keybd_event(VK_CAPITAL, 69, 2u, 0);
            } else {
                TorbeRen.Common.Window.SendMessage(this.Handle, 256, wParam, lParam);
            }
            this.Focus();
        }
        public void SetInsertMode(bool bInsert) {
            bool changed = false;
            if (bInsert) {
                if (!m_bInsertMode) {
                    changed = true;
                }
                m_bInsertMode = true;
            } else {
                if (m_bInsertMode) {
                    changed = true;
                }
                m_bInsertMode = false;
            }
            // An Insert down/up pair (256, 257) makes the RichTextBox flip its own overwrite
            // state. It is therefore sent only when the stored flag really changed, otherwise the
            // flag and the control would drift apart.
            if (changed) {
                System.Windows.Forms.Keys insertKey = (System.Windows.Forms.Keys)System.Enum.Parse(typeof(System.Windows.Forms.Keys), System.Windows.Forms.Keys.Insert.ToString());
                int keyCode = System.Convert.ToInt32(insertKey);
                TorbeRen.Common.Window.SendMessage(this.Handle, 256, keyCode, 0);
                TorbeRen.Common.Window.SendMessage(this.Handle, 257, keyCode, 0);
            }
            UpdateCaret();
        }
    }
}
