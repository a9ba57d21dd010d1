// Stand-in for the Excel route of System.Data.OleDb: the Jet 4.0 "Excel 8.0" and ACE 12.0
// "Excel 12.0" providers. Needs the ExcelDataReader package (and Mono.Data.Sqlite, as OleDb.cs).
// The workbook (.xls or .xlsx, told apart by its content) is read with ExcelDataReader into an
// in-memory SQLite database, one table per sheet named as Jet names it ("Sheet1$", quoted as
// "'My Sheet$'" when the name has more than letters, digits and '_'), its columns F1..Fn as Jet
// gives them with HDR=NO. Every cell is text, as Jet gives a mixed column with IMEX=1, and an empty
// cell is NULL. The sheet list, TableDirect and SELECT * FROM [Sheet1$] then take the Jet route.
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using ExcelDataReader;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal sealed partial class OleDbConnection
    {
        partial void OpenExcel(string path, string extended, ref DbConnection opened)
        {
            if (Regex.IsMatch(extended, @"HDR\s*=\s*YES", RegexOptions.IgnoreCase))
                throw new NotSupportedException("Only HDR=NO is available for Excel files.");

            var db = new SqliteConnection("Data Source=:memory:");
            db.Open();
            try
            {
                using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                using (DbTransaction transaction = db.BeginTransaction())
                {
                    do
                    {
                        LoadSheet(db, reader);
                    }
                    while (reader.NextResult());
                    transaction.Commit();
                }
            }
            catch
            {
                db.Dispose();
                throw;
            }
            opened = db;
        }

        private static void LoadSheet(SqliteConnection db, IExcelDataReader reader)
        {
            string table = reader.Name + "$";
            if (!Regex.IsMatch(reader.Name, "^[A-Za-z0-9_]+$"))
                table = "'" + table + "'";
            int columns = Math.Max(reader.FieldCount, 1);

            var create = new StringBuilder("CREATE TABLE [" + table + "] (");
            var insert = new StringBuilder("INSERT INTO [" + table + "] VALUES (");
            for (int i = 0; i < columns; i++)
            {
                create.Append(i == 0 ? string.Empty : ", ").Append("F" + (i + 1) + " TEXT");
                insert.Append(i == 0 ? "?" : ", ?");
            }
            using (DbCommand cmd = db.CreateCommand())
            {
                cmd.CommandText = create.Append(")").ToString();
                cmd.ExecuteNonQuery();
            }

            using (DbCommand cmd = db.CreateCommand())
            {
                cmd.CommandText = insert.Append(")").ToString();
                for (int i = 0; i < columns; i++)
                    cmd.Parameters.Add(cmd.CreateParameter());
                while (reader.Read())
                {
                    for (int i = 0; i < columns; i++)
                    {
                        object value = i < reader.FieldCount ? reader.GetValue(i) : null;
                        cmd.Parameters[i].Value = value == null ? (object)DBNull.Value : Convert.ToString(value, CultureInfo.CurrentCulture);
                    }
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
