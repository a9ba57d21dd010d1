using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TorbeRen.Common
{
    /// <summary>
    /// Detail of a log line. Log.WriteLineEx writes a line only when its level is less than or
    /// equal to LibGlobal.DebugLogLevel, so the smaller values are the more important ones.
    /// </summary>
    public enum LogLevel
    {
        Error = 0,
        Warning,
        Information,
        Debug
    }

    /// <summary>
    /// Settings shared by the library: the folder Log writes under (HISTORY\DBG) and the level it
    /// writes up to, and the image helper the sheets use.
    /// </summary>
    public static class LibGlobal
    {
        public static string StartupPath = Application.StartupPath;
        public static LogLevel DebugLogLevel = LogLevel.Information;
        public static ImageHandler g_ImageHander = new ImageHandler();
    }

    public class ImageHandler
    {
        /// <summary>
        /// Returns a new bitmap of the given size with the image drawn scaled into it.
        /// </summary>
        public Bitmap ResizeImage(Image image, int nWidth, int nHeight)
        {
            Bitmap bitmap = new Bitmap(nWidth, nHeight);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, nWidth, nHeight);
            }
            return bitmap;
        }
    }

    public enum ContentsTextDisplayControlStyle
    {
        N0_DisplayWithLabel = 0,
        N1_DisplayWithTextBox
    }

    /// <summary>
    /// Solid draws a flat border in the label's BorderColor; the others are cast to Border3DStyle
    /// by number, so they carry its values.
    /// </summary>
    public enum LabelBorderStyle
    {
        Solid = 0,
        RaisedOuter = Border3DStyle.RaisedOuter,
        SunkenOuter = Border3DStyle.SunkenOuter,
        RaisedInner = Border3DStyle.RaisedInner,
        Raised = Border3DStyle.Raised,
        Etched = Border3DStyle.Etched,
        SunkenInner = Border3DStyle.SunkenInner,
        Bump = Border3DStyle.Bump,
        Sunken = Border3DStyle.Sunken,
        Adjust = Border3DStyle.Adjust,
        Flat = Border3DStyle.Flat
    }

    public static class Constants
    {
        public const int WM_KEYDOWN = 0x0100;
        public const int WM_KEYUP = 0x0101;
        public const int WM_CHAR = 0x0102;
    }

    /// <summary>
    /// Sends a window message to the control that owns the handle and returns its result. The
    /// message goes through the control's own window procedure, as SendMessage does.
    /// </summary>
    public static class Window
    {
        public static int SendMessage(IntPtr hWnd, int nMsg, int wParam, int lParam)
        {
            Control ctl = Control.FromHandle(hWnd);
            if (ctl == null)
                return 0;
            object[] args = new object[] { Message.Create(hWnd, nMsg, (IntPtr)wParam, (IntPtr)lParam) };
            typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(ctl, args);
            return (int)((Message)args[0]).Result;
        }
    }

    public enum BOOK_TYPE
    {
        IS_XML = 0,
        IS_ENC
    }

    public enum NODE_TYPE
    {
        IS_ROOT = 0,
        IS_PROFILE,
        IS_SECTION,
        IS_ENTRY,
        IS_ITEM,
        IS_STRANGE
    }
}
