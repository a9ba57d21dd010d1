/*
 * Thin static wrappers over the Win32 INI-file functions GetPrivateProfileString and
 * WritePrivateProfileString, reading or writing one key at a time.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

namespace DeviceDll
{
    class CFileHandler
    {
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(String section, String key, String def, StringBuilder retVal, int size, String filePath);


        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(String section, String key, String val, String filePath);


        public static void IniWriteValue(String Section, String Key, String Value, String Path)     // 파일에 값을 쓸 때
        {
            WritePrivateProfileString(Section, Key, Value, Path);
        }


        /// <summary>
        /// Reads into a 2000-character buffer with an empty default. A missing key or file yields
        /// an empty string, and longer values are cut short.
        /// </summary>
        public static String IniReadValue(String Section, String Key, String Path)     // 파일에서 값을 읽을 때
        {
            StringBuilder temp = new StringBuilder(2000);
            int i = GetPrivateProfileString(Section, Key, "", temp, 2000, Path);
            return temp.ToString();
        }
    }
}
