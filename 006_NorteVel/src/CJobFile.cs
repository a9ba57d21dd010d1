/*
 * Reads the next non-blank line from a StreamReader and splits it into whitespace-separated
 * tokens; the empty constructor leaves ReadOneLine as the static entry point.
 */
using System;
using System.IO;
using Infragistics.Win;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Security.Cryptography;

namespace NorteVel
{
    partial class CJobFile
    {
        public CJobFile()
        {

        }

        /// <summary>
        /// Returns null at end of stream; otherwise it returns a fixed 200-slot array filled from
        /// index 0, with unused slots left null, and a line with more than 200 tokens throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string[] ReadOneLine(StreamReader sr)
        {
            string[] one_line_buf = new string[300];
            string[] one_line_sub_buf = new string[200];
            string str = "";

            int i = 0;
            // A blank or all-whitespace line trims to "", so the loop reads on until it finds text
            // or the stream ends.
            while (str == "")
            {
                str = sr.ReadLine();
                if (str != null)
                {
                    str = str.Trim(); 
                    str = str.Replace('\t', ' ');
                    // For example, "a\t\tb" becomes "a  b" and splits into "a", "", "b"; the loop
                    // below keeps only "a" and "b".
                    one_line_buf = str.Split(' ');
                    if (str != "")
                    {
                        foreach (string spa in one_line_buf)
                        {
                            if (spa != "")
                            {
                                one_line_sub_buf[i] = spa;
                                i++;
                            }
                        }
                        return one_line_sub_buf;
                    }

                }
                else
                {
                    return null;
                }
            }
            return one_line_sub_buf;
        }

    }
}
