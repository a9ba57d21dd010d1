// Stand-in for the SQLOLEDB (SQL Server) route of System.Data.OleDb. Needs the MySqlConnector
// package. The server is a MariaDB (or MySQL) server: Data Source is its host ("host,port" as
// SQLOLEDB writes a port, else 3306), Initial Catalog its database, User ID and Password its login.
// The code's SQL goes to the server as it is: a "dbo.Table" name is table Table in the database
// named dbo, and the "?" markers take the parameters by position, as MySqlConnector does. Like
// SQLOLEDB by default, the connection is not encrypted.
using System.Data.Common;
using MySqlConnector;

namespace System.Data.OleDb
{
    internal sealed partial class OleDbConnection
    {
        partial void OpenSqlServer(DbConnectionStringBuilder parts, ref DbConnection opened)
        {
            var builder = new MySqlConnectionStringBuilder();
            string source = parts.ContainsKey("Data Source") ? parts["Data Source"].ToString().Trim() : string.Empty;
            int comma = source.IndexOf(',');
            builder.Server = comma < 0 ? source : source.Substring(0, comma).Trim();
            if (comma >= 0)
                builder.Port = uint.Parse(source.Substring(comma + 1).Trim());
            if (parts.ContainsKey("Initial Catalog"))
                builder.Database = parts["Initial Catalog"].ToString().Trim();
            if (parts.ContainsKey("User ID"))
                builder.UserID = parts["User ID"].ToString().Trim();
            if (parts.ContainsKey("Password"))
                builder.Password = parts["Password"].ToString();
            builder.SslMode = MySqlSslMode.None;

            var connection = new MySqlConnection(builder.ConnectionString);
            try
            {
                connection.Open();
            }
            catch
            {
                connection.Dispose();
                throw;
            }
            opened = connection;
        }
    }
}
