/*
 * Writes the current job's placement list to a tab-separated text file, one line per placement for
 * the first options.PlaceNo entries of Global.g_JobData.placeData. Also holds a helper that
 * releases a COM object and then forces a garbage collection.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace NorteVel
{
    partial class CoordinateExport
    {
        public bool ExportTextFile(string path)
        {
            bool bRtn;
            try
            {
                // FileMode.Create replaces any existing file at path; Encoding.Default is the
                // system's default code page on .NET Framework.
                FileStream fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
                StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default);

                for (int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
                {
                    // Each line reads name, LocID, x, y, r separated by tabs, numbers in the
                    // current culture's format.
                    sw.WriteLine(Global.g_JobData.placeData[i].Name + "\t" + Global.g_JobData.placeData[i].LocID + "\t" +
                        Global.g_JobData.placeData[i].Pos.Org.x + "\t" + Global.g_JobData.placeData[i].Pos.Org.y + "\t" +
                        Global.g_JobData.placeData[i].Pos.Org.r);
                }

                sw.Dispose();
                fs.Dispose();

                bRtn = true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
                bRtn = false;
            }
            return bRtn;
        }

        private void ReleaseExcelObject(object obj)
        {
            try
            {
                if (obj != null)
                {
                    Marshal.ReleaseComObject(obj);
                    obj = null;
                }
            }
            catch (Exception ex)
            {
                obj = null;
                throw ex;
            }
            finally
            {
                // Runs on every call, whether release succeeded or threw.
                GC.Collect();
            }
        }
    }

}
