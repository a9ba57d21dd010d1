/*
 * Moves job data between global in-memory job structures and two Jet database files opened through
 * the Jet OLE DB 4.0 provider, one at Define.packageDB and one at Define.partDB. Every database
 * access goes through ExecuteReader or ExecuteNonQeury. Each of these opens a new connection for a
 * single statement and closes it after, and on an exception shows the message in a dialog and
 * returns false. Higher-level methods build SQL text by concatenation: strings pass through
 * Escape, floats are formatted with InvariantCulture and table names go through TableName. The
 * sync methods walk the global job arrays and, for each package, part or tray, run a SELECT to
 * test for the row and then an UPDATE or INSERT from the matching builder. All methods share the
 * query field, so a built statement must be used before the next builder or lookup overwrites it.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Windows.Forms;

namespace NorteVel
{
    /// <summary>
    /// Keeps its connection, command, adapter and query text in instance fields that every call
    /// replaces, so calls on one instance must run one after another. Otherwise one call would swap
    /// the connection or statement under another.
    /// </summary>
    class CDBHandler
    {
        /// <summary>
        /// OpenDB replaces this on every statement and CloseDB closes and disposes it, so between
        /// calls it refers to an already closed connection, or is null before the first statement.
        /// </summary>
        private OleDbConnection conn;
        /// <summary>
        /// Created for each statement and disposed right after it runs, together with the adapter
        /// below; the fields only keep the most recent instance.
        /// </summary>
        private OleDbCommand command;
        private OleDbDataAdapter adapter;

        /// <summary>
        /// Scratch SQL text written by nearly every method; the builders also return it. Strings
        /// are immutable, so a caller that keeps the returned string still holds its statement
        /// after a later builder reassigns this field.
        /// </summary>
        private string query = string.Empty;

        public CDBHandler()
        {

        }

        ~CDBHandler()
        {

        }

        /// <summary>
        /// Makes a value fit between single quotes in Jet SQL by doubling each quote, so 5'A
        /// becomes 5''A. A null value returns null, and concatenating null into "'" + ... + "'"
        /// gives the empty literal ''.
        /// </summary>
        private static string Escape(object value)
        {
            if (value == null) return null;

            return value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Writes a speed or similar text as a bare number when double.TryParse accepts it,
        /// otherwise as an escaped quoted string. "100" gives 100, "fast" gives 'fast', and an
        /// empty string gives ''. Parsing and formatting both use the current culture, unlike the
        /// float fields elsewhere, which use InvariantCulture.
        /// </summary>
        private static string NumberLiteral(string value)
        {
            double number;
            if (double.TryParse(value, out number)) return number.ToString();

            return "'" + Escape(value) + "'";
        }

        /// <summary>
        /// Wraps a caller-supplied table name in brackets and doubles any closing bracket inside
        /// it, so BGA becomes [BGA] and a]b becomes [a]]b]. A null name gives [], an empty
        /// identifier.
        /// </summary>
        private static string TableName(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// The dBPath text is appended to the connection string as given, and Open throws if the
        /// file cannot be opened; the calling Execute method catches that.
        /// </summary>
        private void OpenDB(string dBPath)
        {
            conn = new OleDbConnection(@"Provider=Microsoft.Jet.OleDb.4.0; Data Source=" + dBPath);
            conn.Open();
        }

        /// <summary>
        /// Closes and disposes the connection OpenDB stored; calling it before any OpenDB would
        /// dereference a null field.
        /// </summary>
        private void CloseDB()
        {
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Runs one INSERT, UPDATE or DELETE on its own connection and returns true once the
        /// statement has run without an exception.
        /// </summary>
        public bool ExecuteNonQeury(string query, string dbPath)
        {
            try
            {
                OpenDB(dbPath);

                command = new OleDbCommand(query, conn);
                // The affected-row count is discarded, so an UPDATE whose WHERE clause matches no
                // row still returns true.
                command.ExecuteNonQuery();
                command.Dispose();

                CloseDB();
            }
            catch (Exception ex)
            {
                // Failures reach the user only through this dialog; callers that ignore the
                // returned bool carry on as if the statement had run.
                MessageBox.Show(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs a SELECT on its own connection and fills the caller's table; the table is passed by
        /// ref but never replaced, only filled.
        /// </summary>
        public bool ExecuteReader(string query, string dbPath, ref DataTable dt)
        {
            try
            {
                OpenDB(dbPath);

                command = new OleDbCommand(query, conn);
                adapter = new OleDbDataAdapter(command);

                // Fill appends rows, and columns it has not seen, to whatever the table already
                // holds. Callers that reuse one table for a second query clear it first.
                adapter.Fill(dt);

                command.Dispose();
                adapter.Dispose();

                CloseDB();
            }
            catch (Exception ex)
            {
                // On any error the table keeps whatever rows Fill loaded before the failure, which
                // for an error raised before Fill means none.
                MessageBox.Show(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Answers whether a SELECT returns at least one row by running it in full into a throwaway
        /// table.
        /// </summary>
        public bool ExistData(string query, string dbPath)
        {
            DataTable dt = new DataTable();

            // The success flag is ignored: a failing query leaves the table empty, so this returns
            // false after the error dialog has shown.
            ExecuteReader(query, dbPath, ref dt);

            if (dt.Rows.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Looks up the group, subgroup and type of a package from the GROUP table, using the first
        /// three characters of dbNo as the numeric ID.
        /// </summary>
        public void GetDBType(string dbNo, ref string group, ref string subgroup, ref string type)
        {
            group = string.Empty;
            subgroup = string.Empty;
            DataTable dt = new DataTable();

            // Only the first three characters count: "012345" becomes "012", which Convert.ToInt32
            // turns into 12. A dbNo shorter than three characters makes Substring throw, and
            // non-digit text makes Convert.ToInt32 throw, before any query runs.
            dbNo = dbNo.Substring(0, 3);

            // The ID is an int here, so it goes into the SQL unquoted with no escaping.
            query = "SELECT [GROUP], SUBGROUP, TYPE FROM [GROUP] WHERE ID = " + Convert.ToInt32(dbNo);

            ExecuteReader(query, Define.packageDB, ref dt);
            // Group and subgroup were reset to empty above, but type is not, so when no row
            // matches type keeps the value the caller passed in.
            if (dt.Rows.Count > 0)
            {
                group = dt.Rows[0]["GROUP"].ToString();
                subgroup = dt.Rows[0]["SUBGROUP"].ToString();
                type = dt.Rows[0]["TYPE"].ToString();
            }
        }

        /// <summary>
        /// Returns the Reel column of the PART row whose CODE equals partName, or an empty string
        /// when there is no such row or the read fails.
        /// </summary>
        public string GetReelTypePartDB(string partName)
        {
            string ReelType = string.Empty;
            DataTable dt = new DataTable();

            query = "SELECT `Reel` FROM [PART] WHERE `CODE` = '" + Escape(partName) + "'";

            ExecuteReader(query, Define.partDB, ref dt);
            if (dt.Rows.Count > 0)
            {
                ReelType = dt.Rows[0]["Reel"].ToString();
            }
            return ReelType;
        }

        /// <summary>
        /// Copies speeds, times, sizes and auto-teach settings for one package from the package
        /// database into the global pick entries. Returns false when the package row cannot be read
        /// or is absent, or when any conversion throws.
        /// </summary>
        public bool SetJobPackageData(PickData pick)
        {
            try
            {
                DataTable packDT = new DataTable();

                // The table name comes from the pick's PackType, so the lookup goes to whichever
                // package table that type names, for example [BGA].
                query = "SELECT * FROM " + TableName(pick.PackType) + " WHERE `Code` = '" + Escape(pick.PackageName) + "'";

                // A failed read has already shown its dialog; returning here leaves every pick
                // entry unchanged.
                if (!ExecuteReader(query, Define.packageDB, ref packDT)) return false;

                if (packDT.Rows.Count == 0) return false;


                // Every pick entry up to PickNo that uses this package is overwritten with its
                // speeds, times and sizes, not only the entry passed in.
                for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
                {
                    // PickData is a reference type (GetDBNo assigns null to a PickData variable),
                    // so assigning through curPickData changes the global entry itself.
                    var curPickData = Global.g_JobData.pickData[i];
                    // An entry is updated only when both package name and package type match, so a
                    // package name shared by two tables updates only the entries of the requested
                    // type.
                    if (curPickData.PackageName != pick.PackageName || curPickData.PackType != pick.PackType) continue;
                    // These columns have no DBNull fallback: a DBNull or non-numeric value makes
                    // Convert throw, the catch below returns false, and entries already updated
                    // earlier in the loop keep their new values.
                    curPickData.XYSpeed = Convert.ToInt32(packDT.Rows[0]["XYSpeed"]);
                    curPickData.ZSpeed = Convert.ToInt32(packDT.Rows[0]["ZSpeed"]);
                    curPickData.RSpeed = Convert.ToInt32(packDT.Rows[0]["RSpeed"]);
                    curPickData.PickTime = Convert.ToInt32(packDT.Rows[0]["PickTime"]);
                    curPickData.BlowTime = Convert.ToInt32(packDT.Rows[0]["BlowTime"]);
                    curPickData.PlaceTime = Convert.ToInt32(packDT.Rows[0]["PlaceTime"]);
                    curPickData.CompLength = Convert.ToSingle(packDT.Rows[0]["SizeX"]);
                    curPickData.CompWidth = Convert.ToSingle(packDT.Rows[0]["SizeY"]);
                    curPickData.CompHeight = Convert.ToSingle(packDT.Rows[0]["SizeZ"]);
                    curPickData.AutoTeach = Convert.ToBoolean(DataSetCast(packDT.Rows[0]["AutoTeach"], false));
                    // A DBNull AutoTeach (above) becomes false, a DBNull offset 0 and a DBNull hole
                    // size 1.65. These are the only columns read here that may be empty.
                    curPickData.AutoTeachOffsetX = Convert.ToSingle(DataSetCast(packDT.Rows[0]["AutoTeachOffsetX"], 0f));
                    curPickData.AutoTeachOffsetY = Convert.ToSingle(DataSetCast(packDT.Rows[0]["AutoTeachOffsetY"], 0f));
                    curPickData.HoleSize = Convert.ToSingle(DataSetCast(packDT.Rows[0]["HoleSize"], 1.65));

                }
            }
            catch
            {
                // Any exception inside the loop or query setup ends here, so the caller sees false
                // without a dialog unless the read itself failed.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same lookup as GetDBType but fetches only the TYPE column, again keyed by the first
        /// three characters of dbNo as an integer ID.
        /// </summary>
        private void GetTableType(string dbNo, ref string type)
        {
            // This local shadows the query field, so running this method leaves the field's text
            // untouched; the part sync depends on that.
            string query = string.Empty;
            DataTable dt = new DataTable();

            dbNo = dbNo.Substring(0, 3);

            query = "SELECT `TYPE` FROM [GROUP] WHERE `ID` = " + Convert.ToInt32(dbNo);


            ExecuteReader(query, Define.packageDB, ref dt);
            // When no row matches, type keeps the value the caller passed in.
            if (dt.Rows.Count > 0)
                type = dt.Rows[0]["TYPE"].ToString();
        }

        /// <summary>
        /// Writes measured X and Y sizes and a down-light level into the row of the given package
        /// table whose Code matches pack.
        /// </summary>
        public void SetRealSizeDB(float X, float Y, int LedLevel, string table, string pack)
        {
            // InvariantCulture keeps the decimal point a period, so 1.6f is written as 1.6 even
            // where the current culture uses a comma.
            query = "UPDATE " + TableName(table) + " SET " + "`SizeX` = " + X.ToString(CultureInfo.InvariantCulture) + ",";

            query += "`SizeY` = " + Y.ToString(CultureInfo.InvariantCulture) + ",";

            // LedLevel is an int, so implicit string conversion writes plain digits.
            query += "LightDown = " + LedLevel;


            query += " WHERE `Code` = '" + Escape(pack) + "'";

            // The result is ignored, so a failed update shows only the error dialog and the caller
            // cannot tell.
            ExecuteNonQeury(query, Define.packageDB);
        }

        /// <summary>
        /// Returns the LightDown value stored for a package, or 1 when the read fails, no row
        /// matches, or the stored value is DBNull.
        /// </summary>
        public int GetLedLevel(string table, string pack)
        {
            int ledLevel = 1;
            DataTable dt = new DataTable();

            query = "SELECT `LightDown` FROM " + TableName(table) + " WHERE `CODE` = '" + Escape(pack) + "'";

            if (ExecuteReader(query, Define.packageDB, ref dt))
            {
                if (dt.Rows.Count > 0)
                {
                    // DBNull would make Convert.ToInt32 throw, so that case leaves the default of
                    // 1 in place.
                    if (dt.Rows[0]["LightDown"] != DBNull.Value)
                        ledLevel = Convert.ToInt32(dt.Rows[0]["LightDown"]);
                }
                else
                {
                    ledLevel = 1;
                }
            }
            else
            {
                ledLevel = 1;
            }

            return ledLevel;
        }

        /// <summary>
        /// Makes sure the LEAD table holds a NO_PACKAGE row in the Chip / Square Chip Capacitors
        /// group, inserting one built from fixed defaults when it is missing.
        /// </summary>
        public void SaveDefaultPackage()
        {
            // All three of CODE, GROUP and SUBGROUP must match; a NO_PACKAGE row under another
            // group does not count, and the insert below is attempted anyway.
            query = "SELECT * FROM [LEAD] WHERE `CODE`= 'NO_PACKAGE' AND `GROUP` = 'Chip' AND `SUBGROUP` = 'Square Chip Capacitors'";

            if (!ExistData(query, Define.packageDB))
            {
                string group = "Chip";
                string subgroup = "Square Chip Capacitors";
                // CLength, Width and Height become SizeX, SizeY and SizeZ in the insert; speeds
                // are given as percent strings and have their percent sign stripped by the
                // builder.
                Data data = new Data
                {
                    PackageName = "NO_PACKAGE",
                    NozzleID = "B",
                    CameraType = "General",
                    XY_Speed = "100%",
                    Z_Speed = "100%",
                    Polarity = "FALSE",

                    PickTime = 20,
                    BlowTime = 20,
                    PlaceTime = 20,

                    CLength = 1.6f,
                    Width = 0.8f,
                    Height = 0.5f,

                    NoLeftLead = 0,
                    NoRightLead = 0,
                    NoUpLead = 0,
                    NoDownLead = 0,
                    LLeadLeng = 0,
                    RLeadLeng = 0,
                    ULeadLeng = 0,
                    DLeadLeng = 0,
                    LLeadWid = 0,
                    RLeadWid = 0,
                    ULeadWid = 0,
                    DLeadWid = 0,
                    LLeadPitch = 0,
                    RLeadPitch = 0,
                    ULeadPitch = 0,
                    DLeadPitch = 0,
                    LLeadFootLeng = 0,
                    RLeadFootLeng = 0,
                    ULeadFootLeng = 0,
                    DLeadFootLeng = 0,
                    LeadType = "Gull",

                    LightDown = 1,
                    LightSide = 1,
                    VisionOption = 1,
                    LSTolerance = 0,
                    SizeTolerance = 0,
                    Deleted = "010",
                    AutoTeach = false,
                    AutoTeachOffsetX = 0,
                    AutoTeachOffsetY = 0,
                    HoleSize = 1.6f
                };

                // The builder looks up an R speed for NO_PACKAGE in the global part list and falls
                // back to 100% when none matches or the lookup throws.
                query = LeadPackInsertQuery(data, group, subgroup);

                ExecuteNonQeury(query, Define.packageDB);
            }
        }

        /// <summary>
        /// Builds an UPDATE for one LEAD row keyed by CODE, writing every column, including GROUP
        /// and SUBGROUP from the arguments, from the Data record.
        /// </summary>
        private string LeadPackUpdateQuery(Data data, string group, string subGroup)
        {
            query = string.Empty;

            // Only the text TRUE in any letter case counts as true: "True" and "true" give true,
            // anything else gives false.
            bool Polarity = data.Polarity.ToUpper().Equals("TRUE");
            // Stripping the percent sign turns "100%" into "100", which NumberLiteral then emits
            // as a bare number.
            string xyspeed = data.XY_Speed.Replace("%", "");
            string zspeed = data.Z_Speed.Replace("%", "");
            string rspeed = string.Empty;

            // The R speed comes from the first partData entry with the same package name; the loop
            // stops at that match.
            for (int i = 0; i < Define.PartDataCount; i++)
            {
                var curPartData = Global.g_JobData.partData[i];

                if (curPartData.PackageName == data.PackageName)
                {
                    rspeed = curPartData.R_Speed;

                    // A matching entry with an empty speed, or the literal text (null), falls back
                    // to 10%.
                    if (rspeed == "" || rspeed == "(null)")
                        rspeed = "10%";
                    break;
                }
            }

            // The SET list names every column, so the order of these lines does not matter, unlike
            // the INSERT builders.
            query = "UPDATE [LEAD] SET  ";
            query += "`Nozzle`           = '" + Escape(data.NozzleID) + "',";
            query += "`GROUP`            = '" + Escape(group) + "',";
            query += "`SUBGROUP`         = '" + Escape(subGroup) + "',";
            query += "`Camera`           = '" + Escape(data.CameraType) + "',";
            // bool.ToString gives True or False, which Jet SQL reads as boolean literals.
            query += "`Polarity`         =  " + Polarity.ToString() + " ,";
            query += "`XYSpeed`          =  " + NumberLiteral(xyspeed) + " ,";
            query += "`ZSpeed`           =  " + NumberLiteral(zspeed) + " ,";
            // With no matching partData entry rspeed stays empty, and NumberLiteral turns that
            // into the empty string literal ''.
            query += "`RSpeed`           =  " + NumberLiteral(rspeed.Replace("%", "")) + " ,";
            query += "`PickTime`         =  " + data.PickTime.ToString() + " ,";
            query += "`BlowTime`         =  " + data.BlowTime.ToString() + " ,";
            query += "`PlaceTime`        =  " + data.PlaceTime.ToString() + " ,";
            // Float columns use InvariantCulture so the SQL always has a period decimal separator;
            // integer counts below use plain ToString.
            query += "`SizeX`            =  " + data.CLength.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`SizeY`            =  " + data.Width.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`SizeZ`            =  " + data.Height.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LeftCount`        =  " + data.NoLeftLead.ToString() + " ,";
            query += "`RightCount`       =  " + data.NoRightLead.ToString() + " ,";
            query += "`TopCount`         =  " + data.NoUpLead.ToString() + " ,";
            query += "`BotCount`         =  " + data.NoDownLead.ToString() + " ,";
            query += "`LeftLength`       =  " + data.LLeadLeng.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RightLength`      =  " + data.RLeadLeng.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`TopLength`        =  " + data.ULeadLeng.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BotLength`        =  " + data.DLeadLeng.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LeftWidth`        =  " + data.LLeadWid.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RightWidth`       =  " + data.RLeadWid.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`TopWidth`         =  " + data.ULeadWid.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BotWidth`         =  " + data.DLeadWid.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LeftPitch`        =  " + data.LLeadPitch.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RightPitch`       =  " + data.RLeadPitch.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`TopPitch`         =  " + data.ULeadPitch.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BotPitch`         =  " + data.DLeadPitch.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LeftFoot`         =  " + data.LLeadFootLeng.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RightFoot`        =  " + data.RLeadFootLeng.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`TopFoot`          =  " + data.ULeadFootLeng.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BotFoot`          =  " + data.DLeadFootLeng.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LeadType`         = '" + Escape(data.LeadType) + "',";
            query += "`LightDown`        =  " + data.LightDown.ToString() + " ,";
            query += "`LightSide`        =  " + data.LightSide.ToString() + " ,";
            query += "`VisionOption`     =  " + data.VisionOption.ToString() + " ,";
            query += "`LSTolerance`      =  " + data.LSTolerance.ToString() + " ,";
            query += "`SizeTolerance`    =  " + data.SizeTolerance.ToString() + " ,";
            query += "`Deleted`          = '" + Escape(data.Deleted) + "',";
            query += "`AutoTeach`        =  " + data.AutoTeach.ToString() + " ,";
            query += "`AutoTeachOffsetX` =  " + data.AutoTeachOffsetX.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`AutoTeachOffsetY` =  " + data.AutoTeachOffsetY.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`HoleSize`         =  " + data.HoleSize.ToString(CultureInfo.InvariantCulture) + "  ";
            // Every LEAD row whose CODE equals the package name is updated; the WHERE clause has
            // no other condition.
            query += " WHERE `CODE`             = '" + Escape(data.PackageName) + "' ";

            return query;
        }

        /// <summary>
        /// Builds an UPDATE for one BGA row keyed by CODE; unlike the LEAD update it leaves GROUP
        /// and SUBGROUP unchanged, which is why the sync only looks up the group for BGA inserts.
        /// </summary>
        private string BGAPackUpdataQuery(BGAData data)
        {
            query = string.Empty;

            // Same polarity rule and percent stripping as the LEAD builder: only TRUE in any case
            // gives true.
            bool Polarity = data.Polarity.ToUpper().Equals("TRUE");
            string xyspeed = data.XY_Speed.Replace("%", "");
            string zspeed = data.Z_Speed.Replace("%", "");
            string rspeed = string.Empty;

            // Same R speed rule: the first partData entry with this package name wins, blank or
            // (null) becomes 10%, and no match leaves an empty string.
            for (int i = 0; i < Define.PartDataCount; i++)
            {
                var curPartData = Global.g_JobData.partData[i];

                if (curPartData.PackageName == data.PackageName)
                {
                    rspeed = curPartData.R_Speed;

                    if (rspeed == "" || rspeed == "(null)")
                        rspeed = "10%";
                    break;
                }
            }

            query = "UPDATE [BGA] SET ";
            query += "`Nozzle` = '" + Escape(data.NozzleID) + "',";
            query += "`Camera`             = '" + Escape(data.CameraType) + "',";
            query += "`Polarity`           =  " + Polarity.ToString() + " ,";
            query += "`XYSpeed`            =  " + NumberLiteral(xyspeed) + " ,";
            query += "`ZSpeed`             =  " + NumberLiteral(zspeed) + " ,";
            query += "`RSpeed`             =  " + NumberLiteral(rspeed.Replace("%", "")) + " ,";
            query += "`PickTime`           =  " + data.PickTime.ToString() + " ,";
            query += "`BlowTime`           =  " + data.BlowTime.ToString() + " ,";
            query += "`PlaceTime`          =  " + data.PlaceTime.ToString() + " ,";
            query += "`SizeX`              =  " + data.CLength.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`SizeY`              =  " + data.Width.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`SizeZ`              =  " + data.Height.ToString(CultureInfo.InvariantCulture) + " ,";
            // Ball counts and pitches describe the grid along X and Y; the grid and missing-ball
            // fields below come straight from the BGAData record.
            query += "`XCount`             =  " + data.BallNoX.ToString() + " ,";
            query += "`YCount`             =  " + data.BallNoY.ToString() + " ,";
            query += "`XPitch`             =  " + data.BallPitchX.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`YPitch`             =  " + data.BallPitchY.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BallHeight`         =  " + data.BallHeight.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`Diameter`           =  " + data.BallRadius.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LeadType`           = '" + Escape(data.LeadType) + "',";
            query += "`BallXTolerance`     =  " + data.BallXTolerance.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BallYTolerance`     =  " + data.BallYTolerance.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`GridType`           =  " + data.GridType.ToString() + " ,";
            query += "`GridAngle`          =  " + data.GridAngle.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`GridAngleTolerance` =  " + data.GridAngleTolerance.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`GridLocX`           =  " + data.GridLocX.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`GridLocXTolerance`  =  " + data.GridLocXTolerance.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`GridLocY`           =  " + data.GridLocY.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`GridLocYTolerance`  =  " + data.GridLocYTolerance.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LightDown`          =  " + data.LightDown.ToString() + " ,";
            query += "`LightSide`          =  " + data.LightSide.ToString() + " ,";
            query += "`VisionOption`       =  " + data.VisionOption.ToString() + " ,";
            query += "`LSTolerance`        =  " + data.LSTolerance.ToString() + " ,";
            query += "`SizeTolerance`      =  " + data.SizeTolerance.ToString() + " ,";
            query += "`Deleted`            = '" + Escape(data.Deleted) + "',";
            query += "`MissingBall`        =  " + data.MissingBall.ToString() + " ,";
            query += "`MissingBallInfo`    = '" + Escape(data.MissingBallsInfo) + "',";
            query += "`AutoTeach`          =  " + data.AutoTeach.ToString() + " ,";
            query += "`AutoTeachOffsetX`   =  " + data.AutoTeachOffsetX.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`AutoTeachOffsetY`   =  " + data.AutoTeachOffsetY.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`HoleSize`           =  " + data.HoleSize.ToString(CultureInfo.InvariantCulture) + "  ";
            // The row is matched on CODE alone, so every BGA row with this package name receives
            // these values.
            query += "WHERE `CODE`         = '" + Escape(data.PackageName) + "' ";

            return query;
        }

        /// <summary>
        /// Builds an UPDATE for one ODD row keyed by CODE; like the BGA update it does not write
        /// GROUP or SUBGROUP.
        /// </summary>
        private string ODDPackUpdataQuery(ODDData data)
        {
            query = string.Empty;

            // Same polarity, percent stripping and R speed lookup as the other package builders.
            bool Polarity = data.Polarity.ToUpper().Equals("TRUE");
            string xyspeed = data.XY_Speed.Replace("%", "");
            string zspeed = data.Z_Speed.Replace("%", "");
            string rspeed = string.Empty;

            for (int i = 0; i < Define.PartDataCount; i++)
            {
                var curPartData = Global.g_JobData.partData[i];

                if (curPartData.PackageName == data.PackageName)
                {
                    rspeed = curPartData.R_Speed;

                    if (rspeed == "" || rspeed == "(null)")
                        rspeed = "10%";
                    break;
                }
            }

            query = "UPDATE [ODD] SET ";
            query += "`Nozzle` = '" + Escape(data.NozzleID) + "',";
            query += "`Camera`           = '" + Escape(data.CameraType) + "',";
            query += "`Polarity`         =  " + Polarity.ToString() + " ,";
            query += "`XYSpeed`          =  " + NumberLiteral(xyspeed) + " ,";
            query += "`ZSpeed`           =  " + NumberLiteral(zspeed) + " ,";
            query += "`RSpeed`           =  " + NumberLiteral(rspeed.Replace("%", "")) + " ,";
            query += "`PickTime`         =  " + data.PickTime.ToString() + " ,";
            query += "`BlowTime`         =  " + data.BlowTime.ToString() + " ,";
            query += "`PlaceTime`        =  " + data.PlaceTime.ToString() + " ,";
            query += "`SizeX`            =  " + data.CLength.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`SizeY`            =  " + data.Width.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`SizeZ`            =  " + data.Height.ToString(CultureInfo.InvariantCulture) + " ,";
            // Each side holds up to four lead groups. The data uses L, R, U and D for the sides,
            // and these map to the L, R, T and B column prefixes.
            query += "`LGroupCount`      =  " + data.LLeadGroups.ToString() + " ,";
            query += "`RGroupCount`      =  " + data.RLeadGroups.ToString() + " ,";
            query += "`TGroupCount`      =  " + data.ULeadGroups.ToString() + " ,";
            query += "`BGroupCount`      =  " + data.DLeadGroups.ToString() + " ,";
            // Each group has a count, length, width, pitch and foot length, so side L group 1
            // fills LCount1, LLength1, LWidth1, LPitch1 and LFoot1.
            query += "`LCount1`          =  " + data.LLeadNo1.ToString() + " ,";
            query += "`LLength1`         =  " + data.LLeadLeng1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LWidth1`          =  " + data.LLeadWid1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LPitch1`          =  " + data.LLeadPitch1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LFoot1`           =  " + data.LLeadFootLeng1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LCount2`          =  " + data.LLeadNo2.ToString() + " ,";
            query += "`LLength2`         =  " + data.LLeadLeng2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LWidth2`          =  " + data.LLeadWid2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LPitch2`          =  " + data.LLeadPitch2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LFoot2`           =  " + data.LLeadFootLeng2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LCount3`          =  " + data.LLeadNo3.ToString() + " ,";
            query += "`LLength3`         =  " + data.LLeadLeng3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LWidth3`          =  " + data.LLeadWid3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LPitch3`          =  " + data.LLeadPitch3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LFoot3`           =  " + data.LLeadFootLeng3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LCount4`          =  " + data.LLeadNo4.ToString() + " ,";
            query += "`LLength4`         =  " + data.LLeadLeng4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LWidth4`          =  " + data.LLeadWid4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LPitch4`          =  " + data.LLeadPitch4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LFoot4`           =  " + data.LLeadFootLeng4.ToString(CultureInfo.InvariantCulture) + " ,";
            // The three pitch values per side are the spacings between consecutive groups: 1 to 2,
            // 2 to 3 and 3 to 4.
            query += "`LPitch1_2`        =  " + data.LGroupPitch1_2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LPitch2_3`        =  " + data.LGroupPitch2_3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LPitch3_4`        =  " + data.LGroupPitch3_4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RCount1`          =  " + data.RLeadNo1.ToString() + " ,";
            query += "`RLength1`         =  " + data.RLeadLeng1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RWidth1`          =  " + data.RLeadWid1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RPitch1`          =  " + data.RLeadPitch1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RFoot1`           =  " + data.RLeadFootLeng1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RCount2`          =  " + data.RLeadNo2.ToString() + " ,";
            query += "`RLength2`         =  " + data.RLeadLeng2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RWidth2`          =  " + data.RLeadWid2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RPitch2`          =  " + data.RLeadPitch2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RFoot2`           =  " + data.RLeadFootLeng2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RCount3`          =  " + data.RLeadNo3.ToString() + " ,";
            query += "`RLength3`         =  " + data.RLeadLeng3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RWidth3`          =  " + data.RLeadWid3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RPitch3`          =  " + data.RLeadPitch3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RFoot3`           =  " + data.RLeadFootLeng3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RCount4`          =  " + data.RLeadNo4.ToString() + " ,";
            query += "`RLength4`         =  " + data.RLeadLeng4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RWidth4`          =  " + data.RLeadWid4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RPitch4`          =  " + data.RLeadPitch4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RFoot4`           =  " + data.RLeadFootLeng4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RPitch1_2`        =  " + data.RGroupPitch1_2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RPitch2_3`        =  " + data.RGroupPitch2_3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RPitch3_4`        =  " + data.RGroupPitch3_4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`TCount1`          =  " + data.ULeadNo1.ToString() + " ,";
            query += "`TLength1`         =  " + data.ULeadLeng1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`TWidth1`          =  " + data.ULeadWid1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`TPitch1`          =  " + data.ULeadPitch1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`TFoot1`           =  " + data.ULeadFootLeng1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`TCount2`          =  " + data.ULeadNo2.ToString() + " ,";
            query += "`TLength2`         =  " + data.ULeadLeng2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`TWidth2`          =  " + data.ULeadWid2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`TPitch2`          =  " + data.ULeadPitch2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`TFoot2`           =  " + data.ULeadFootLeng2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`TCount3`          =  " + data.ULeadNo3.ToString() + " ,";
            query += "`TLength3`         =  " + data.ULeadLeng3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`TWidth3`          =  " + data.ULeadWid3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`TPitch3`          =  " + data.ULeadPitch3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`TFoot3`           =  " + data.ULeadFootLeng3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`TCount4`          =  " + data.ULeadNo4.ToString() + " ,";
            query += "`TLength4`         =  " + data.ULeadLeng4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`TWidth4`          =  " + data.ULeadWid4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`TPitch4`          =  " + data.ULeadPitch4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`TFoot4`           =  " + data.ULeadFootLeng4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`TPitch1_2`        =  " + data.UGroupPitch1_2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`TPitch2_3`        =  " + data.UGroupPitch2_3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`TPitch3_4`        =  " + data.UGroupPitch3_4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BCount1`          =  " + data.DLeadNo1.ToString() + " ,";
            query += "`BLength1`         =  " + data.DLeadLeng1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BWidth1`          =  " + data.DLeadWid1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BPitch1`          =  " + data.DLeadPitch1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BFoot1`           =  " + data.DLeadFootLeng1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BCount2`          =  " + data.DLeadNo2.ToString() + " ,";
            query += "`BLength2`         =  " + data.DLeadLeng2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BWidth2`          =  " + data.DLeadWid2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BPitch2`          =  " + data.DLeadPitch2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BFoot2`           =  " + data.DLeadFootLeng2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BCount3`          =  " + data.DLeadNo3.ToString() + " ,";
            query += "`BLength3`         =  " + data.DLeadLeng3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BWidth3`          =  " + data.DLeadWid3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BPitch3`          =  " + data.DLeadPitch3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BFoot3`           =  " + data.DLeadFootLeng3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BCount4`          =  " + data.DLeadNo4.ToString() + " ,";
            query += "`BLength4`         =  " + data.DLeadLeng4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BWidth4`          =  " + data.DLeadWid4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BPitch4`          =  " + data.DLeadPitch4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BFoot4`           =  " + data.DLeadFootLeng4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BPitch1_2`        =  " + data.DGroupPitch1_2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BPitch2_3`        =  " + data.DGroupPitch2_3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`BPitch3_4`        =  " + data.DGroupPitch3_4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`LeadType`         = '" + Escape(data.LeadType) + "',";
            query += "`LightDown`        =  " + data.LightDown.ToString() + " ,";
            query += "`LightSide`        =  " + data.LightSide.ToString() + " ,";
            query += "`VisionOption`     =  " + data.VisionOption.ToString() + " ,";
            query += "`LSTolerance`      =  " + data.LSTolerance.ToString() + " ,";
            query += "`SizeTolerance`    =  " + data.SizeTolerance.ToString() + " ,";
            query += "`Deleted`          = '" + Escape(data.Deleted) + "',";
            query += "`AutoTeach`        =  " + data.AutoTeach.ToString() + " ,";
            query += "`AutoTeachOffsetX` =  " + data.AutoTeachOffsetX.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`AutoTeachOffsetY` =  " + data.AutoTeachOffsetY.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`HoleSize`         =  " + data.HoleSize.ToString(CultureInfo.InvariantCulture) + "  ";
            // CODE is the only key in the WHERE clause, as in the other package updates.
            query += " WHERE `CODE`      = '" + Escape(data.PackageName) + "' ";

            return query;
        }

        /// <summary>
        /// Builds an INSERT for a new BGA row with the given group and subgroup. Because the values
        /// are positional, each value line must stay in the same order as the column list.
        /// </summary>
        private string BGAPackInsertQuery(BGAData data, string group, string subgroup)
        {
            query = string.Empty;

            // Same polarity, percent stripping and R speed lookup as the BGA update; no matching
            // part leaves an empty R speed, written as ''.
            bool Polarity = data.Polarity.ToUpper().Equals("TRUE");
            string xyspeed = data.XY_Speed.Replace("%", "");
            string zspeed = data.Z_Speed.Replace("%", "");
            string rspeed = string.Empty;

            for (int i = 0; i < Define.PartDataCount; i++)
            {
                var curPartData = Global.g_JobData.partData[i];

                if (curPartData.PackageName == data.PackageName)
                {
                    rspeed = curPartData.R_Speed;

                    if (rspeed == "" || rspeed == "(null)")
                        rspeed = "10%";
                    break;
                }
            }

            // In this list SizeTolerance comes before LSTolerance, the reverse of the LEAD and ODD
            // inserts, and the value lines below follow the same order.
            query = "INSERT INTO [BGA](`CODE`, `Group`, `SubGroup`, `Nozzle`, `Camera`, `Inspect`, `Polarity`, `XYSpeed`, `ZSpeed`, `RSpeed`, `PickTime`, `BlowTime`, `PlaceTime`, `SizeX`, `SizeY`, `SizeZ`, `XCount`, `YCount`, `XPitch`, `YPitch`, `BallHeight`, `Diameter`, `LeadType`, `BallXTolerance`, `BallYTolerance`, `GridType`, `GridAngle`, `GridAngleTolerance`, `GridLocX`, `GridLocXTolerance`, `GridLocY`, `GridLocYTolerance`, `LightDown`, `LightSide`, `VisionOption`, `SizeTolerance`, `LSTolerance`, `Deleted`, `MissingBall`, `MissingBallInfo`, `AutoTeach`, `AutoTeachOffsetX`, `AutoTeachOffsetY`, `HoleSize`) ";
            query += "VALUES(  '" + Escape(data.PackageName) + "',";
            query += "'" + Escape(group) + "',";
            query += "'" + Escape(subgroup) + "',";
            query += "'" + Escape(data.NozzleID) + "',";
            query += "'" + Escape(data.CameraType) + "',";
            // The Inspect column always receives the fixed value 2 on insert; updates never change
            // it.
            query += "   2                                      ,";
            query += Polarity.ToString() + " ,";
            query += NumberLiteral(xyspeed) + " ,";
            query += NumberLiteral(zspeed) + " ,";
            query += NumberLiteral(rspeed.Replace("%", "")) + " ,";
            query += data.PickTime.ToString() + " ,";
            query += data.BlowTime.ToString() + " ,";
            query += data.PlaceTime.ToString() + " ,";
            query += data.CLength.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.Width.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.Height.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.BallNoX.ToString() + " ,";
            query += data.BallNoY.ToString() + " ,";
            query += data.BallPitchX.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.BallPitchY.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.BallHeight.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.BallRadius.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "'" + Escape(data.LeadType) + "',";
            query += data.BallXTolerance.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.BallYTolerance.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.GridType.ToString() + " ,";
            query += data.GridAngle.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.GridAngleTolerance.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.GridLocX.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.GridLocXTolerance.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.GridLocY.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.GridLocYTolerance.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.LightDown.ToString() + " ,";
            query += data.LightSide.ToString() + " ,";
            query += data.VisionOption.ToString() + " ,";
            query += data.SizeTolerance.ToString() + " ,";
            query += data.LSTolerance.ToString() + " ,";
            query += "'" + Escape(data.Deleted) + "',";
            query += data.MissingBall.ToString() + " ,";
            query += "'" + Escape(data.MissingBallsInfo) + "',";
            query += data.AutoTeach.ToString() + " ,";
            query += data.AutoTeachOffsetX.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.AutoTeachOffsetY.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.HoleSize.ToString(CultureInfo.InvariantCulture) + ") ";


            return query;
        }

        /// <summary>
        /// Builds an INSERT for a new LEAD row. Unlike the other builders, it guards the R speed
        /// lookup with a try block and defaults the speed to 100% instead of empty.
        /// </summary>
        private string LeadPackInsertQuery(Data data, string group, string subgroup)
        {
            query = string.Empty;

            bool Polarity = data.Polarity.ToUpper().Equals("TRUE");
            // With no matching partData entry the speed stays 100%, but a match with a blank or
            // (null) speed still becomes 10%.
            string rspeed = "100%";
            try
            {
                for (int i = 0; i < Define.PartDataCount; i++)
                {
                    var curPartData = Global.g_JobData.partData[i];

                    if (curPartData.PackageName == data.PackageName)
                    {
                        rspeed = curPartData.R_Speed;

                        if (rspeed == "" || rspeed == "(null)")
                            rspeed = "10%";
                        break;
                    }
                }
            }
            catch
            {
                // Any exception during the lookup, for example from a missing global part list,
                // also yields 100%, so building the query does not fail on that step.
                rspeed = "100%";
            }

            // Values are positional, so each value line below must match the position of its
            // column in this list.
            query = "INSERT INTO [LEAD](`CODE`, `GROUP`, `SUBGROUP`, `Nozzle`, `Camera`, `Inspect`, `Polarity`, `XYSpeed`, `ZSpeed`, `RSpeed`, `PickTime`, `BlowTime`, `PlaceTime`, `SizeX`, `SizeY`, `SizeZ`, `LeftCount`, `RightCount`, `TopCount`, `BotCount`, `LeftLength`, `RightLength`, `TopLength`, `BotLength`, `LeftWidth`, `RightWidth`, `TopWidth`, `BotWidth`, `LeftPitch`, `RightPitch`, `TopPitch`, `BotPitch`, `LeftFoot`, `RightFoot`, `TopFoot`, `BotFoot`, `LeadType`, `LightDown`, `LightSide`, `VisionOption`, `LSTolerance`, `SizeTolerance`, `Deleted`, `AutoTeach`, `AutoTeachOffsetX`, `AutoTeachOffsetY`, `HoleSize`) ";
            query += "VALUES(  '" + Escape(data.PackageName) + "',";
            query += "'" + Escape(group) + "',";
            query += "'" + Escape(subgroup) + "',";
            query += "'" + Escape(data.NozzleID) + "',";
            query += "'" + Escape(data.CameraType) + "',";
            query += "   2                                    ,";
            query += Polarity.ToString() + " ,";
            // Speeds are stripped of the percent sign inline here rather than in locals, with the
            // same result: "100%" is written as 100.
            query += NumberLiteral(data.XY_Speed.Replace("%", "")) + " ,";
            query += NumberLiteral(data.Z_Speed.Replace("%", "")) + " ,";
            query += NumberLiteral(rspeed.Replace("%", "")) + " ,";
            query += data.PickTime.ToString() + " ,";
            query += data.BlowTime.ToString() + " ,";
            query += data.PlaceTime.ToString() + " ,";
            query += data.CLength.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.Width.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.Height.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.NoLeftLead.ToString() + " ,";
            query += data.NoRightLead.ToString() + " ,";
            query += data.NoUpLead.ToString() + " ,";
            query += data.NoDownLead.ToString() + " ,";
            query += data.LLeadLeng.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.RLeadLeng.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.ULeadLeng.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.DLeadLeng.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.LLeadWid.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.RLeadWid.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.ULeadWid.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.DLeadWid.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.LLeadPitch.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.RLeadPitch.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.ULeadPitch.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.DLeadPitch.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.LLeadFootLeng.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.RLeadFootLeng.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.ULeadFootLeng.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.DLeadFootLeng.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "'" + Escape(data.LeadType) + "',";
            query += data.LightDown.ToString() + " ,";
            query += data.LightSide.ToString() + " ,";
            query += data.VisionOption.ToString() + " ,";
            query += data.LSTolerance.ToString() + " ,";
            query += data.SizeTolerance.ToString() + " ,";
            query += "'" + Escape(data.Deleted) + "',";
            query += data.AutoTeach.ToString() + " ,";
            query += data.AutoTeachOffsetX.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.AutoTeachOffsetY.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.HoleSize.ToString(CultureInfo.InvariantCulture) + ") ";

            return query;
        }

        /// <summary>
        /// Builds an INSERT for a new ODD row, with the same polarity, speed and R speed handling
        /// as the ODD update.
        /// </summary>
        private string ODDPackInsertQuery(ODDData data, string group, string subgroup)
        {
            query = string.Empty;

            bool Polarity = data.Polarity.ToUpper().Equals("TRUE");
            string xyspeed = data.XY_Speed.Replace("%", "");
            string zspeed = data.Z_Speed.Replace("%", "");
            string rspeed = string.Empty;

            for (int i = 0; i < Define.PartDataCount; i++)
            {
                var curPartData = Global.g_JobData.partData[i];

                if (curPartData.PackageName == data.PackageName)
                {
                    rspeed = curPartData.R_Speed;

                    if (rspeed == "" || rspeed == "(null)")
                        rspeed = "10%";
                    break;
                }
            }

            // Values are positional. After the size columns come the four group counts, then for
            // each side L, R, T and B the four groups of five values followed by the three group
            // pitches, matching the value lines below in that order.
            query = "INSERT INTO [ODD]( `CODE`, `GROUP`, `SUBGROUP`, `Nozzle`, `Camera`, `Inspect`, `Polarity`, `XYSpeed`, `ZSpeed`, `RSpeed`, `PickTime`, `BlowTime`, `PlaceTime`, `SizeX`, `SizeY`, `SizeZ`, `LGroupCount`, `RGroupCount`, `TGroupCount`, `BGroupCount`, `LCount1`, `LLength1`, `LWidth1`, `LPitch1`, `LFoot1`, `LCount2`, `LLength2`, `LWidth2`, `LPitch2`, `LFoot2`, `LCount3`, `LLength3`, `LWidth3`, `LPitch3`, `LFoot3`, `LCount4`, `LLength4`, `LWidth4`, `LPitch4`, `LFoot4`, `LPitch1_2`, `LPitch2_3`, `LPitch3_4`, `RCount1`, `RLength1`, `RWidth1`, `RPitch1`, `RFoot1`, `RCount2`, `RLength2`, `RWidth2`, `RPitch2`, `RFoot2`, `RCount3`, `RLength3`, `RWidth3`, `RPitch3`, `RFoot3`, `RCount4`, `RLength4`, `RWidth4`, `RPitch4`, `RFoot4`, `RPitch1_2`, `RPitch2_3`, `RPitch3_4`, `TCount1`, `TLength1`, `TWidth1`, `TPitch1`, `TFoot1`, `TCount2`, `TLength2`, `TWidth2`, `TPitch2`, `TFoot2`, `TCount3`, `TLength3`, `TWidth3`, `TPitch3`, `TFoot3`, `TCount4`, `TLength4`, `TWidth4`, `TPitch4`, `TFoot4`, `TPitch1_2`, `TPitch2_3`, `TPitch3_4`, `BCount1`, `BLength1`, `BWidth1`, `BPitch1`, `BFoot1`, `BCount2`, `BLength2`, `BWidth2`, `BPitch2`, `BFoot2`, `BCount3`, `BLength3`, `BWidth3`, `BPitch3`, `BFoot3`, `BCount4`, `BLength4`, `BWidth4`, `BPitch4`, `BFoot4`, `BPitch1_2`, `BPitch2_3`, `BPitch3_4`, `LeadType`, `LightDown`, `LightSide`, `VisionOption`, `LSTolerance`, `SizeTolerance`, `Deleted`, `AutoTeach`, `AutoTeachOffsetX`, `AutoTeachOffsetY`, `HoleSize`) ";
            query += "VALUES( '" + Escape(data.PackageName) + "',";
            query += "'" + Escape(group) + "',";
            query += "'" + Escape(subgroup) + "',";
            query += "'" + Escape(data.NozzleID) + "',";
            query += "'" + Escape(data.CameraType) + "',";
            // Inspect is fixed at 2 here as well.
            query += "     2                                    ,";
            query += Polarity.ToString() + " ,";
            query += NumberLiteral(xyspeed) + " ,";
            query += NumberLiteral(zspeed) + " ,";
            query += NumberLiteral(rspeed.Replace("%", "")) + " ,";
            query += data.PickTime.ToString() + " ,";
            query += data.BlowTime.ToString() + " ,";
            query += data.PlaceTime.ToString() + " ,";
            query += data.CLength.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.Width.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.Height.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.LLeadGroups.ToString() + " ,";
            query += data.RLeadGroups.ToString() + " ,";
            query += data.ULeadGroups.ToString() + " ,";
            query += data.DLeadGroups.ToString() + " ,";
            query += data.LLeadNo1.ToString() + " ,";
            query += data.LLeadLeng1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.LLeadWid1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.LLeadPitch1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.LLeadFootLeng1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.LLeadNo2.ToString() + " ,";
            query += data.LLeadLeng2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.LLeadWid2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.LLeadPitch2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.LLeadFootLeng2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.LLeadNo3.ToString() + " ,";
            query += data.LLeadLeng3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.LLeadWid3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.LLeadPitch3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.LLeadFootLeng3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.LLeadNo4.ToString() + " ,";
            query += data.LLeadLeng4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.LLeadWid4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.LLeadPitch4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.LLeadFootLeng4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.LGroupPitch1_2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.LGroupPitch2_3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.LGroupPitch3_4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.RLeadNo1.ToString() + " ,";
            query += data.RLeadLeng1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.RLeadWid1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.RLeadPitch1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.RLeadFootLeng1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.RLeadNo2.ToString() + " ,";
            query += data.RLeadLeng2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.RLeadWid2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.RLeadPitch2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.RLeadFootLeng2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.RLeadNo3.ToString() + " ,";
            query += data.RLeadLeng3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.RLeadWid3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.RLeadPitch3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.RLeadFootLeng3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.RLeadNo4.ToString() + " ,";
            query += data.RLeadLeng4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.RLeadWid4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.RLeadPitch4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.RLeadFootLeng4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.RGroupPitch1_2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.RGroupPitch2_3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.RGroupPitch3_4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.ULeadNo1.ToString() + " ,";
            query += data.ULeadLeng1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.ULeadWid1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.ULeadPitch1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.ULeadFootLeng1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.ULeadNo2.ToString() + " ,";
            query += data.ULeadLeng2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.ULeadWid2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.ULeadPitch2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.ULeadFootLeng2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.ULeadNo3.ToString() + " ,";
            query += data.ULeadLeng3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.ULeadWid3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.ULeadPitch3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.ULeadFootLeng3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.ULeadNo4.ToString() + " ,";
            query += data.ULeadLeng4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.ULeadWid4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.ULeadPitch4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.ULeadFootLeng4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.UGroupPitch1_2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.UGroupPitch2_3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.UGroupPitch3_4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.DLeadNo1.ToString() + " ,";
            query += data.DLeadLeng1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.DLeadWid1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.DLeadPitch1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.DLeadFootLeng1.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.DLeadNo2.ToString() + " ,";
            query += data.DLeadLeng2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.DLeadWid2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.DLeadPitch2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.DLeadFootLeng2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.DLeadNo3.ToString() + " ,";
            query += data.DLeadLeng3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.DLeadWid3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.DLeadPitch3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.DLeadFootLeng3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.DLeadNo4.ToString() + " ,";
            query += data.DLeadLeng4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.DLeadWid4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.DLeadPitch4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.DLeadFootLeng4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.DGroupPitch1_2.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.DGroupPitch2_3.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.DGroupPitch3_4.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "'" + Escape(data.LeadType) + "',";
            query += data.LightDown.ToString() + " ,";
            query += data.LightSide.ToString() + " ,";
            query += data.VisionOption.ToString() + " ,";
            query += data.LSTolerance.ToString() + " ,";
            query += data.SizeTolerance.ToString() + " ,";
            query += "'" + Escape(data.Deleted) + "',";
            query += data.AutoTeach.ToString() + " ,";
            query += data.AutoTeachOffsetX.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.AutoTeachOffsetY.ToString(CultureInfo.InvariantCulture) + " ,";
            query += data.HoleSize.ToString(CultureInfo.InvariantCulture) + ") ";

            return query;
        }

        /// <summary>
        /// Builds an INSERT for a PART row from a pick entry. The caller supplies the package type,
        /// and the feeder, reel and feeder pitch texts come from the Define lookup arrays.
        /// </summary>
        public string PartInsertQuery(PickData pick, string type)
        {
            query = string.Empty;

            query = "INSERT INTO [PART](`CODE`, `PkgCode`, `PkgType`, `Feeder`, `Reel`, `PickAngle`, `Pick_Delay`, `FeederIndexPitch`, `PickRetry`) ";
            query += "VALUES( '" + Escape(pick.Name) + "',";
            query += "'" + Escape(pick.PackageName) + "',";
            query += "'" + Escape(type) + "',";
            // pick.Type, pick.ReelType and FNormal.Pitch are used as indexes into the Define
            // arrays, so a value outside an array's bounds throws while the query is built, before
            // anything runs.
            query += "'" + Define.FeederType[pick.Type] + "',";
            query += "'" + Define.ReelType[pick.ReelType] + "',";
            // The pick angle is the rotation component of the pick position, formatted with
            // InvariantCulture.
            query += pick.Pos.r.ToString(CultureInfo.InvariantCulture) + " ,";
            query += pick.Pick_Delay.ToString() + " ,";
            query += "'" + Define.FDPitch[pick.FNormal.Pitch] + "',";
            query += pick.PickRetry.ToString() + " )";

            return query;
        }

        /// <summary>
        /// Builds an UPDATE of the PART row whose Code is the pick name, rewriting every column
        /// except Code.
        /// </summary>
        public string PartUpdateQuery(PickData pick, string type)
        {
            query = string.Empty;

            query = "UPDATE [PART] SET ";
            query += "`PkgCode` = '" + Escape(pick.PackageName) + "',";
            query += "`PkgType` = '" + Escape(type) + "',";
            // The update takes the feeder from the pick's FeederType text, writing 8mm when it is
            // empty, while the insert takes it from Define.FeederType indexed by pick.Type.
            query += "`Feeder` = '" + Escape(pick.FeederType.Equals("") ? "8mm" : pick.FeederType) + "',";
            query += "`Reel` = '" + Define.ReelType[pick.ReelType] + "',";
            query += "`PickAngle` = " + pick.Pos.r.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`Pick_Delay` = " + pick.Pick_Delay.ToString() + " ,";
            query += "`FeederIndexPitch` = '" + Define.FDPitch[pick.FNormal.Pitch] + "',";
            query += "`PickRetry` = " + pick.PickRetry.ToString();
            // Only the pick name selects the row, so every PART row with that code is rewritten.
            query += " WHERE Code = '" + Escape(pick.Name) + "'";

            return query;
        }

        /// <summary>
        /// Pushes every package in the current job into the package database: three Data lists into
        /// LEAD, then the BGA list and the ODD list into their tables. Each package is updated when
        /// a row with its code exists and inserted otherwise.
        /// </summary>
        public void CheckMiraePackageData()
        {
            // Counts come from dbinfoData, and each loop reads exactly that many entries from its
            // array, starting at index 0.
            int ccsNo = Global.g_JobData.dbinfoData.ccsNo;
            int cnnNo = Global.g_JobData.dbinfoData.cnnNo;
            int scsNo = Global.g_JobData.dbinfoData.scsNo;
            int bgaNo = Global.g_JobData.dbinfoData.bgaNo;
            int oddNo = Global.g_JobData.dbinfoData.oddNo;

            query = string.Empty;

            // Group, subgroup and type are shared by all iterations and overwritten by each
            // GetDBType call.
            string group = string.Empty;
            string subgroup = string.Empty;
            string type = string.Empty;

            // The three Data loops differ only in which global array they read; all write to LEAD.
            for (int i = 0; i < ccsNo; i++)
            {
                Data data = Global.g_JobData.ccsData[i];

                // The group is fetched before the existence check because both the LEAD update and
                // the LEAD insert write GROUP and SUBGROUP.
                GetDBType(data.DBNo, ref group, ref subgroup, ref type);

                query = "SELECT * FROM [LEAD] WHERE `CODE` = '" + Escape(data.PackageName) + "'";

                if (ExistData(query, Define.packageDB))
                {
                    query = LeadPackUpdateQuery(data, group, subgroup);

                    // A failed statement shows its dialog and the loop moves on to the next
                    // package.
                    ExecuteNonQeury(query, Define.packageDB);
                }
                else
                {
                    query = LeadPackInsertQuery(data, group, subgroup);

                    ExecuteNonQeury(query, Define.packageDB);
                }
            }

            for (int i = 0; i < scsNo; i++)
            {
                Data data = Global.g_JobData.scsData[i];

                GetDBType(data.DBNo, ref group, ref subgroup, ref type);

                query = "SELECT * FROM [LEAD] WHERE `CODE` = '" + Escape(data.PackageName) + "'";

                if (ExistData(query, Define.packageDB))
                {
                    query = LeadPackUpdateQuery(data, group, subgroup);

                    ExecuteNonQeury(query, Define.packageDB);
                }
                else
                {
                    query = LeadPackInsertQuery(data, group, subgroup);

                    ExecuteNonQeury(query, Define.packageDB);
                }
            }

            for (int i = 0; i < cnnNo; i++)
            {
                Data data = Global.g_JobData.cnnData[i];

                GetDBType(data.DBNo, ref group, ref subgroup, ref type);

                query = "SELECT * FROM [LEAD] WHERE `CODE` = '" + Escape(data.PackageName) + "'";

                if (ExistData(query, Define.packageDB))
                {
                    query = LeadPackUpdateQuery(data, group, subgroup);

                    ExecuteNonQeury(query, Define.packageDB);
                }
                else
                {
                    query = LeadPackInsertQuery(data, group, subgroup);

                    ExecuteNonQeury(query, Define.packageDB);
                }
            }

            // BGA packages look up their group only on the insert path, since the BGA update does
            // not write GROUP or SUBGROUP.
            for (int i = 0; i < bgaNo; i++)
            {
                BGAData data = Global.g_JobData.bgaData[i];

                query = "SELECT * FROM [BGA] WHERE `CODE` = '" + Escape(data.PackageName) + "'";

                if (ExistData(query, Define.packageDB))
                {
                    query = BGAPackUpdataQuery(data);

                    ExecuteNonQeury(query, Define.packageDB);
                }
                else
                {
                    GetDBType(data.DBNo, ref group, ref subgroup, ref type);

                    query = BGAPackInsertQuery(data, group, subgroup);

                    ExecuteNonQeury(query, Define.packageDB);
                }
            }

            // Same insert-only group lookup as BGA; existing ODD rows keep their stored group.
            for (int i = 0; i < oddNo; i++)
            {
                ODDData data = Global.g_JobData.oddData[i];

                query = "SELECT * FROM [ODD] WHERE `CODE` = '" + Escape(data.PackageName) + "'";

                if (ExistData(query, Define.packageDB))
                {
                    query = ODDPackUpdataQuery(data);

                    ExecuteNonQeury(query, Define.packageDB);
                }
                else
                {
                    GetDBType(data.DBNo, ref group, ref subgroup, ref type);

                    query = ODDPackInsertQuery(data, group, subgroup);

                    ExecuteNonQeury(query, Define.packageDB);
                }
            }
        }

        /// <summary>
        /// Pushes each pick entry, up to PickNo, into the PART table of the part database, updating
        /// rows whose Code matches the pick name and inserting the rest.
        /// </summary>
        public void CheckMiraePartData()
        {
            query = string.Empty;

            for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
            {
                PickData pickData = Global.g_JobData.pickData[i];

                // The SELECT is stored before GetTableType runs; that method writes only a local
                // query, so this text is still in the field when ExistData reads it below.
                query = "SELECT * FROM [PART] WHERE `Code` = '" + Escape(pickData.Name) + "'";

                // Reset each time so one pick's type never carries into the next; if no GROUP row
                // matches, the PART row is written with an empty PkgType.
                string type = string.Empty;

                // The integer CompDBNo is turned into text, and GetTableType then reads its first
                // three characters as the GROUP ID.
                GetTableType(pickData.CompDBNo.ToString(), ref type);

                if (ExistData(query, Define.partDB))
                {
                    query = PartUpdateQuery(pickData, type);
                    ExecuteNonQeury(query, Define.partDB);
                }
                else
                {
                    query = PartInsertQuery(pickData, type);
                    ExecuteNonQeury(query, Define.partDB);
                }
            }
        }

        /// <summary>
        /// Pushes each tray in the job, up to trayNo, into the TRAY table of the package database,
        /// keyed by TrayID.
        /// </summary>
        public void CheckMiraeTrayData()
        {
            query = string.Empty;

            for (int i = 0; i < Global.g_JobData.dbinfoData.trayNo; i++)
            {
                TrayData tray = Global.g_JobData.trayData[i];

                // The ID is compared as quoted text, so the TRAY key column is matched as a
                // string.
                query = "SELECT * FROM [TRAY] WHERE `ID` = '" + Escape(tray.TrayID) + "'";

                if (ExistData(query, Define.packageDB))
                {
                    query = TrayUpdateQuery(tray);
                    ExecuteNonQeury(query, Define.packageDB);
                }
                else
                {
                    query = TrayInsertQuery(tray);
                    ExecuteNonQeury(query, Define.packageDB);
                }
            }
        }

        /// <summary>
        /// Builds an UPDATE that rewrites every TRAY column except ID, keeping the current pick
        /// position in CurXNo and CurYNo.
        /// </summary>
        public string TrayUpdateQuery(TrayData tray)
        {
            query = "UPDATE [TRAY] SET ";
            query += "`ColNo`          = " + tray.ColumnNo.ToString() + " ,";
            query += "`RowNo`          = " + tray.RowNo.ToString() + " ,";
            query += "`ColPitch`       = " + tray.ColumnPitch.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RowPitch`       = " + tray.RowPitch.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`Thickness`      = " + tray.TrayThickness.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`Station`        ='" + Escape(tray.Station) + "',";
            query += "`RefOffsetX`     = " + tray.RefOffsetX.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`RefOffsetY`     = " + tray.RefOffsetY.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`MTXNo`          = " + tray.MTXNo.ToString() + " ,";
            query += "`MTYNo`          = " + tray.MTYNo.ToString() + " ,";
            query += "`CurXNo`         = " + tray.CurX.ToString() + " ,";
            query += "`CurYNo`         = " + tray.CurY.ToString() + " ,";
            query += "`MTXOffset`      = " + tray.MTXOffset.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`MTYOffset`      = " + tray.MTYOffset.ToString(CultureInfo.InvariantCulture) + " ,";
            query += "`YSpeed`         = " + tray.Y_Speed.ToString() + " ,";
            query += "`SSpeed`         = " + tray.S_Speed.ToString() + " ,";
            query += "`FlipChip`       = " + tray.FlipChip.ToString() + " ,";
            query += "`PickNozzleType` ='" + Escape(tray.PickNozzleType) + "' ";
            query += " WHERE `ID`      ='" + Escape(tray.TrayID) + "' ";

            return query;
        }

        /// <summary>
        /// Builds an INSERT for a new tray. CurXNo and CurYNo come last in this column list, and
        /// their values are appended last to match.
        /// </summary>
        public string TrayInsertQuery(TrayData tray)
        {
            query = "INSERT INTO [TRAY](`ID`, `ColNo`, `RowNo`, `ColPitch`, `RowPitch`, `Thickness`, ";
            query += "`Station`, `RefOffsetX`, `RefOffsetY`,`MTXNo`,`MTYNo`,`MTXOffset`, ";
            query += "`MTYOffset`,`YSpeed`,`SSpeed`,`FlipChip`,`PickNozzleType`, `CurXNo`, `CurYNo`) ";
            query += "VALUES('" + Escape(tray.TrayID) + "', ";
            query += tray.ColumnNo.ToString() + ",";
            query += tray.RowNo.ToString() + ",";
            query += tray.ColumnPitch.ToString(CultureInfo.InvariantCulture) + ",";
            query += tray.RowPitch.ToString(CultureInfo.InvariantCulture) + ",";
            query += tray.TrayThickness.ToString(CultureInfo.InvariantCulture) + ",";
            query += "'" + Escape(tray.Station) + "',";
            query += tray.RefOffsetX.ToString(CultureInfo.InvariantCulture) + ",";
            query += tray.RefOffsetY.ToString(CultureInfo.InvariantCulture) + ",";
            query += tray.MTXNo.ToString() + ",";
            query += tray.MTYNo.ToString() + ",";
            query += tray.MTXOffset.ToString(CultureInfo.InvariantCulture) + ",";
            query += tray.MTYOffset.ToString(CultureInfo.InvariantCulture) + ",";
            query += tray.Y_Speed.ToString() + ",";
            query += tray.S_Speed.ToString() + ",";
            query += tray.FlipChip.ToString() + ",";
            query += "'" + Escape(tray.PickNozzleType) + "',";
            query += tray.CurX.ToString() + ",";
            query += tray.CurY.ToString() + ")";

            return query;
        }

        /// <summary>
        /// Returns parts whose Code contains the search text, with columns aliased Part, Package
        /// and Type, or null when nothing matches.
        /// </summary>
        public DataTable SelectSearchPartData(string strSearch)
        {
            DataTable table = new DataTable();

            // The escaped text sits between % wildcards, so the search for 0603 matches any code
            // containing 0603.
            query = "SELECT `Code` AS Part, `PkgCode` AS Package, `PkgType` AS Type FROM [PART] WHERE `Code` LIKE '%" + Escape(strSearch) + "%'";

            // The query runs twice, once in ExistData to test for rows and again to fill the
            // returned table.
            if (!ExistData(query, Define.partDB)) return null;

            ExecuteReader(query, Define.partDB, ref table);
            return table;
        }

        /// <summary>
        /// Returns the package table type recorded in GROUP for a group and subgroup pair.
        /// </summary>
        public string SelectPackTable(string grp, string subgrp)
        {
            query = "SELECT `TYPE` FROM [GROUP] WHERE `GROUP` = '" + Escape(grp) + "' AND `SUBGROUP` = '" + Escape(subgrp) + "'";

            DataTable dt = new DataTable();
            ExecuteReader(query, Define.packageDB, ref dt);

            // When no row matches, reading row 0 throws instead of returning an empty type.
            string strType = dt.Rows[0]["TYPE"].ToString();
            dt.Clear();
            dt.Dispose();

            return strType;
        }

        /// <summary>
        /// Inserts a new part with the package type looked up from its group, plus fixed defaults
        /// for feeder, reel, pick angle, delay, feeder pitch and retries; returns whether the
        /// insert ran.
        /// </summary>
        public bool InsertPartData(string partName, string grp, string subgrp, string pack)
        {
            // A group and subgroup pair with no GROUP row makes this call throw before any insert
            // is attempted.
            string strType = SelectPackTable(grp, subgrp);

            query = "INSERT INTO [PART](`Code`, `PkgCode`, `PkgType`, `Feeder`, `Reel`, `PickAngle`, `Pick_Delay`, `FeederIndexPitch`, `PickRetry`) ";
            query += "VALUES('" + Escape(partName) + "',";
            query += "'" + Escape(pack) + "',";
            query += "'" + Escape(strType) + "',";
            // Defaults written for a new part: feeder 8mm, reel Paper, pick angle 0, pick delay 3,
            // feeder index pitch 4mm and pick retry 3.
            query += "'8mm',";
            query += "'Paper',";
            query += "0,";
            query += "3,";
            query += "'4mm',";
            query += "3)";

            return ExecuteNonQeury(query, Define.partDB);
        }

        /// <summary>
        /// Returns every part with the same aliased columns as the search, or null when PART has no
        /// rows; like the search, it reads the table twice.
        /// </summary>
        public DataTable SelectAllPartData()
        {
            DataTable table = new DataTable();

            query = "SELECT `Code` AS Part, `PkgCode` AS Package, `PkgType` AS Type FROM [PART]";

            if (!ExistData(query, Define.partDB)) return null;

            ExecuteReader(query, Define.partDB, ref table);
            return table;
        }

        /// <summary>
        /// Fills the caller's table with the GROUP IDs for a group and subgroup pair, appending to
        /// any rows it already holds, and returns the read's success flag.
        /// </summary>
        public bool GetCompNo(ref DataTable nDt, string group, string subGroup)
        {
            query = "SELECT ID FROM [GROUP] WHERE `GROUP` = '" + Escape(group) + "' AND `SUBGROUP` = '" + Escape(subGroup) + "'";
            return ExecuteReader(query, Define.packageDB, ref nDt);
        }

        /// <summary>
        /// Returns a DataSet that always holds two tables named Part and Pack: the PART row for the
        /// part code and the package row from the table named by type.
        /// </summary>
        public DataSet SelectPickData(string part, string pack, string type)
        {
            DataSet dataSet = new DataSet();

            DataTable dtPart = new DataTable("Part");
            DataTable dtPack = new DataTable("Pack");

            query = "SELECT * FROM [Part] WHERE `Code` = '" + Escape(part) + "'";
            ExecuteReader(query, Define.partDB, ref dtPart);

            dataSet.Tables.Add(dtPart);

            // With no type the Pack table is added empty, so callers can still look it up by name.
            if (type == "")
            {
                dataSet.Tables.Add(dtPack);
                return dataSet;
            }

            // The package table name is whatever type holds, bracketed by TableName.
            query = "SELECT * FROM " + TableName(type) + " WHERE `Code` = '" + Escape(pack) + "'";
            ExecuteReader(query, Define.packageDB, ref dtPack);

            dataSet.Tables.Add(dtPack);

            return dataSet;
        }

        /// <summary>
        /// Resolves a part to its package row in two steps: read PkgCode and PkgType from PART,
        /// then read the package row from the table PkgType names.
        /// </summary>
        public DataTable SelectPartType(string partName)
        {
            DataTable part = new DataTable();

            query = "SELECT `PkgCode`, `PkgType` FROM [PART] WHERE `Code` = '" + Escape(partName) + "'";

            ExecuteReader(query, Define.partDB, ref part);

            // A part code with no PART row makes reading row 0 throw.
            string packName = part.Rows[0]["PkgCode"].ToString();
            string type = part.Rows[0]["PkgType"].ToString();

            query = "SELECT * FROM " + TableName(type) + " WHERE `CODE` = '" + Escape(packName) + "'";
            // Clear removes the rows but keeps the columns, so the package columns are added
            // beside PkgCode and PkgType, which stay in the returned table's schema.
            part.Clear();

            ExecuteReader(query, Define.packageDB, ref part);

            return part;
        }

        /// <summary>
        /// Returns true and fills type, group and subgroup only when the part exists, its stored
        /// PkgCode equals packName, and the package row exists in the table PkgType names.
        /// </summary>
        public bool GetPartType(string partName, string packName, ref string group, ref string subgroup, ref string type)
        {
            DataTable dt = new DataTable();

            query = "SELECT * FROM [PART] WHERE `Code` = '" + Escape(partName) + "'";

            ExecuteReader(query, Define.partDB, ref dt);
            if (dt.Rows.Count != 0)
            {
                // Ordinary string equality, so the package name must match the stored PkgCode
                // exactly, including letter case.
                if (dt.Rows[0]["PkgCode"].ToString() == packName)
                {
                    // Type is assigned before the package lookup, so a missing package row returns
                    // false with type already changed, while group and subgroup stay as passed in.
                    type = dt.Rows[0]["PkgType"].ToString();

                    query = "SELECT * FROM " + TableName(type) + " WHERE `CODE` = '" + Escape(packName) + "'";
                    // Rows are cleared before the second read so the row count reflects only the
                    // package query.
                    dt.Clear();

                    ExecuteReader(query, Define.packageDB, ref dt);

                    if (dt.Rows.Count != 0)
                    {
                        group = dt.Rows[0]["GROUP"].ToString();
                        subgroup = dt.Rows[0]["SUBGROUP"].ToString();
                    }
                    else return false;
                }
                else return false;
            }
            else return false;

            return true;
        }

        /// <summary>
        /// Swaps DBNull for the given default and passes any other value through unchanged; a plain
        /// null is not DBNull and is returned as null.
        /// </summary>
        public object DataSetCast(object value, object def)
        {
            if (value is DBNull) return def;

            return value;
        }

        /// <summary>
        /// Finds the pick on the given feeder and returns the GROUP ID of that pick's group and
        /// subgroup.
        /// </summary>
        public int GetDBNo(int FeedNo)
        {
            PickData selectData = null;

            for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
            {
                selectData = Global.g_JobData.pickData[i];
                // The loop stops at the first pick whose FeederNo matches, so with two picks on
                // one feeder the earlier one decides the group.
                if (selectData.FeederNo == FeedNo) break;
            }

            query = "SELECT `ID` FROM [GROUP] WHERE `GROUP` = '" + Escape(selectData.Group) + "' AND `SUBGROUP` = '" + Escape(selectData.SubGroup) + "'";

            DataTable dtData = new DataTable();
            ExecuteReader(query, Define.packageDB, ref dtData);

            // When no GROUP row matches the pick's group and subgroup, reading row 0 throws rather
            // than returning a default.
            return Convert.ToInt32(dtData.Rows[0]["ID"]);
        }

        public void DeletePart(string code)
        {
            query = "Delete From [PART] WHERE `Code` = '" + Escape(code) + "'";
            if (!ExistData(query, Define.partDB)) return;
        }
    }
}
