using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace NorteVel
{
    partial class CoordinateExport
    {
        /// <summary>
        /// Writes the placements as an Excel 97-2003 (.xls) sheet, one row per placement with the
        /// same columns as ExportTextFile: name, location ID, X, Y and rotation (as numbers). The
        /// file is replaced if it exists.
        /// </summary>
        public bool ExportExcelFile(string path)
        {
            bool bRtn;
            try
            {
                HSSFWorkbook workbook = new HSSFWorkbook();
                ISheet sheet = workbook.CreateSheet("Coordinate");

                for (int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
                {
                    PlaceData place = Global.g_JobData.placeData[i];
                    IRow row = sheet.CreateRow(i);
                    row.CreateCell(0).SetCellValue(place.Name);
                    row.CreateCell(1).SetCellValue(place.LocID);
                    row.CreateCell(2).SetCellValue((double)(decimal)place.Pos.Org.x);
                    row.CreateCell(3).SetCellValue((double)(decimal)place.Pos.Org.y);
                    row.CreateCell(4).SetCellValue((double)(decimal)place.Pos.Org.r);
                }

                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    workbook.Write(fs);
                }
                workbook.Close();

                bRtn = true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
                bRtn = false;
            }
            return bRtn;
        }
    }
}
