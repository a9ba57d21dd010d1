using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NorteVel
{
    /// <summary>
    /// WM_COPYDATA between the program's own threads and its main window. SendMessage hands the
    /// structure to the window procedure of the control behind hWnd on its UI thread and waits
    /// for it, as the Win32 call does, without needing user32.
    /// </summary>
    class Win32API
    {
        public const int WM_COPYDATA = 0x004A;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public uint cbData;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpData;
        }

        private static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

        public static IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, ref COPYDATASTRUCT lParam)
        {
            Control target = Control.FromHandle(hWnd);
            if (target == null || target.IsDisposed)
                return IntPtr.Zero;

            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(COPYDATASTRUCT)));
            try
            {
                Marshal.StructureToPtr(lParam, ptr, false);
                object[] args = { System.Windows.Forms.Message.Create(hWnd, (int)Msg, wParam, ptr) };
                if (target.InvokeRequired)
                    target.Invoke(new MethodInvoker(delegate () { wndProc.Invoke(target, args); }));
                else
                    wndProc.Invoke(target, args);
                return ((System.Windows.Forms.Message)args[0]).Result;
            }
            finally
            {
                Marshal.DestroyStructure(ptr, typeof(COPYDATASTRUCT));
                Marshal.FreeHGlobal(ptr);
            }
        }
    }
}
