using System;
using System.Data;
using System.Data.OleDb;
using System.Reflection;
using System.Windows.Forms;

namespace DeviceDll
{
    /// <summary>
    /// Reads and writes the package database (GROUP, LEAD, BGA, ODD) for the device editor. Every
    /// call opens and closes its own connection; values go in as "?" parameters. A failed call shows
    /// its message and reports false, as the main program's handler does.
    /// </summary>
    public class CDBHandler
    {
        /// <summary>
        /// The package database the editor works on; the main program's Define.packageDB names the
        /// same file.
        /// </summary>
        public static string packageDB = "C:\\Single\\Component\\SinglePkg.mdb";

        private static string TableName(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        private OleDbCommand Command(OleDbConnection conn, string query, object[] values)
        {
            OleDbCommand command = new OleDbCommand(query, conn);
            foreach (object value in values)
            {
                command.Parameters.Add(new OleDbParameter("?", value));
            }
            return command;
        }

        public bool ExecuteReader(string query, ref DataTable dt, params object[] values)
        {
            try
            {
                using (OleDbConnection conn = new OleDbConnection(@"Provider=Microsoft.Jet.OleDb.4.0; Data Source=" + packageDB))
                {
                    conn.Open();
                    OleDbDataAdapter adapter = new OleDbDataAdapter(Command(conn, query, values));
                    adapter.Fill(dt);
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        public bool ExecuteNonQuery(string query, params object[] values)
        {
            try
            {
                using (OleDbConnection conn = new OleDbConnection(@"Provider=Microsoft.Jet.OleDb.4.0; Data Source=" + packageDB))
                {
                    conn.Open();
                    Command(conn, query, values).ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The group names (column GROUP), each once, in the order of their IDs.
        /// </summary>
        public bool SelectGroup(ref DataTable dt)
        {
            return ExecuteReader("SELECT `GROUP` FROM [GROUP] GROUP BY `GROUP` ORDER BY MIN(`ID`)", ref dt);
        }

        /// <summary>
        /// The subgroups of a group (columns SubGroup, ID).
        /// </summary>
        public bool SelectSubGroup(ref DataTable dt, string group)
        {
            return ExecuteReader("SELECT `SUBGROUP` AS SubGroup, `ID` FROM [GROUP] WHERE `GROUP` = ? ORDER BY `ID`", ref dt, group);
        }

        /// <summary>
        /// Every package of the three tables whose code contains filter (columns Code, GROUP,
        /// SUBGROUP).
        /// </summary>
        public bool SelectPackage(string filter, ref DataTable dt)
        {
            string like = "%" + filter + "%";
            return ExecuteReader("SELECT `CODE` AS Code, `GROUP`, `SUBGROUP` FROM [LEAD] WHERE `CODE` LIKE ? " +
                "UNION ALL SELECT `CODE` AS Code, `GROUP`, `SUBGROUP` FROM [BGA] WHERE `CODE` LIKE ? " +
                "UNION ALL SELECT `CODE` AS Code, `GROUP`, `SUBGROUP` FROM [ODD] WHERE `CODE` LIKE ?", ref dt, like, like, like);
        }

        public bool SelectPackageGroup(string table, string group, string filter, ref DataTable dt)
        {
            return ExecuteReader("SELECT `CODE` AS Code, `GROUP`, `SUBGROUP` FROM " + TableName(table) +
                " WHERE `GROUP` = ? AND `CODE` LIKE ?", ref dt, group, "%" + filter + "%");
        }

        public bool SelectPackageSubGroup(string table, string group, string subGroup, string filter, ref DataTable dt)
        {
            return ExecuteReader("SELECT `CODE` AS Code, `GROUP`, `SUBGROUP` FROM " + TableName(table) +
                " WHERE `GROUP` = ? AND `SUBGROUP` = ? AND `CODE` LIKE ?", ref dt, group, subGroup, "%" + filter + "%");
        }

        /// <summary>
        /// The GROUP ID of a group and subgroup (column ID).
        /// </summary>
        public bool SelectID(string group, string subGroup, ref DataTable dt)
        {
            return ExecuteReader("SELECT `ID` FROM [GROUP] WHERE `GROUP` = ? AND `SUBGROUP` = ?", ref dt, group, subGroup);
        }

        public bool DeletePackage(string table, string code)
        {
            return ExecuteNonQuery("DELETE FROM " + TableName(table) + " WHERE `CODE` = ?", code);
        }

        /// <summary>
        /// The group and the package table (TYPE) of a GROUP ID; false when the ID is not there.
        /// </summary>
        public bool GetTableInfo(int id, ref string group, ref string type)
        {
            DataTable dt = new DataTable();
            if (!ExecuteReader("SELECT `GROUP`, `TYPE` FROM [GROUP] WHERE `ID` = ?", ref dt, id) || dt.Rows.Count == 0)
            {
                return false;
            }
            group = dt.Rows[0]["GROUP"].ToString();
            type = dt.Rows[0]["TYPE"].ToString();
            return true;
        }

        /// <summary>
        /// The whole row of a package; false when the code is not in the table.
        /// </summary>
        public bool SelectPackageInfo(string table, string code, ref DataTable dt)
        {
            return ExecuteReader("SELECT * FROM " + TableName(table) + " WHERE `CODE` = ?", ref dt, code) && dt.Rows.Count > 0;
        }

        /// <summary>
        /// Updates the package row of this code, or inserts it when there is none. New rows get
        /// Inspect 2, as the main program's inserts do.
        /// </summary>
        private bool Save(string table, string code, string[] columns, object[] values)
        {
            DataTable dt = new DataTable();
            if (!ExecuteReader("SELECT `CODE` FROM " + TableName(table) + " WHERE `CODE` = ?", ref dt, code))
            {
                return false;
            }

            object[] args = new object[values.Length + 1];
            values.CopyTo(args, 0);
            args[values.Length] = code;
            if (dt.Rows.Count > 0)
            {
                return ExecuteNonQuery("UPDATE " + TableName(table) + " SET `" + string.Join("` = ?, `", columns) + "` = ? WHERE `CODE` = ?", args);
            }
            return ExecuteNonQuery("INSERT INTO " + TableName(table) + "(`" + string.Join("`, `", columns) + "`, `Inspect`, `CODE`) VALUES(" +
                new string('?', columns.Length).Replace("?", "?, ") + "2, ?)", args);
        }

        private static readonly string[] tailColumns = { "LeadType", "LightDown", "LightSide", "VisionOption", "LSTolerance", "SizeTolerance", "Deleted", "AutoTeach", "AutoTeachOffsetX", "AutoTeachOffsetY", "HoleSize" };

        public bool BGASave(BGAInfo info)
        {
            string[] columns = { "GROUP", "SUBGROUP", "Nozzle", "Camera", "Polarity", "XYSpeed", "ZSpeed", "RSpeed", "PickTime", "BlowTime", "PlaceTime", "SizeX", "SizeY", "SizeZ",
                "XCount", "YCount", "XPitch", "YPitch", "BallHeight", "Diameter", "BallXTolerance", "BallYTolerance", "GridType", "GridAngle", "GridAngleTolerance",
                "GridLocX", "GridLocXTolerance", "GridLocY", "GridLocYTolerance", "MissingBall", "MissingBallInfo" };
            object[] values = { info.group, info.subGroup, info.nozzle, info.camera, info.polarity, info.xySpeed, info.zSpeed, info.rSpeed, info.pickTime, info.blowTime, info.placeTime, info.sizeX, info.sizeY, info.sizeZ,
                info.xCount, info.yCount, info.xPitch, info.yPitch, info.ballHeight, info.diameter, info.xTol, info.yTol, info.gridType, info.gridAngle, info.gridAngleTol,
                info.gridLocX, info.gridLocXTol, info.gridLocY, info.gridLocYTol, info.missingBall, info.ballInfo,
                info.leadType, info.light, info.lightSide, info.visionOption, info.lsTol, info.sizeTol, info.deleted, info.autoTeach, info.autoTeachOffsetX, info.autoTeachOffsetY, info.holeSize };
            return Save("BGA", info.packageName, Join(columns, tailColumns), values);
        }

        /// <summary>
        /// Saves a lead package under the given group and subgroup; empty text goes in as NULL.
        /// </summary>
        public bool LeadSave(leadData data, string group, string subGroup)
        {
            string[] columns = { "GROUP", "SUBGROUP", "Nozzle", "Camera", "Polarity", "XYSpeed", "ZSpeed", "RSpeed", "PickTime", "BlowTime", "PlaceTime", "SizeX", "SizeY", "SizeZ",
                "LeftCount", "RightCount", "TopCount", "BotCount", "LeftLength", "RightLength", "TopLength", "BotLength", "LeftWidth", "RightWidth", "TopWidth", "BotWidth",
                "LeftPitch", "RightPitch", "TopPitch", "BotPitch", "LeftFoot", "RightFoot", "TopFoot", "BotFoot" };
            object[] values = { group, subGroup, data.NozzleID, data.CameraType, data.Polarity, data.XY_Speed, data.Z_Speed, data.R_Speed, data.PickTime, data.BlowTime, data.PlaceTime, data.CLength, data.Width, data.Height,
                data.NoLeftLead, data.NoRightLead, data.NoUpLead, data.NoDownLead, data.LLeadLeng, data.RLeadLeng, data.ULeadLeng, data.DLeadLeng, data.LLeadWid, data.RLeadWid, data.ULeadWid, data.DLeadWid,
                data.LLeadPitch, data.RLeadPitch, data.ULeadPitch, data.DLeadPitch, data.LLeadFootLeng, data.RLeadFootLeng, data.ULeadFootLeng, data.DLeadFootLeng,
                data.LeadType, data.LightDown, data.LightSide, data.VisionOption, data.LSTolerance, data.SizeTolerance, data.Deleted, data.AutoTeach, data.AutoTeachOffsetX, data.AutoTeachOffsetY, data.HoleSize };
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] is string && (string)values[i] == string.Empty)
                    values[i] = null;
            }
            return Save("LEAD", data.PackageName, Join(columns, tailColumns), values);
        }

        /// <summary>
        /// Saves an odd-shape package; the per-side lead fields of ODDInfo carry the column names.
        /// </summary>
        public bool ODDSave(ODDInfo info)
        {
            string[] columns = { "GROUP", "SUBGROUP", "Nozzle", "Camera", "Polarity", "XYSpeed", "ZSpeed", "RSpeed", "PickTime", "BlowTime", "PlaceTime", "SizeX", "SizeY", "SizeZ" };
            object[] values = { info.grp, info.subgrp, info.nozzle, info.camera, info.polarity, info.xySpeed, info.zSpeed, info.rSpeed, info.pickTime, info.blowTime, info.placeTime, info.sizeX, info.sizeY, info.sizeZ,
                info.leadType, info.light, info.lightSide, info.visionOption, info.lsTol, info.sizeTol, info.deleted, info.autoTeach, info.autoTeachOffsetX, info.autoTeachOffsetY, info.holeSize };
            string[] sides = ODDInfoLeadFields();
            object[] sideValues = new object[sides.Length];
            for (int i = 0; i < sides.Length; i++)
            {
                sideValues[i] = typeof(ODDInfo).GetField(sides[i]).GetValue(info);
            }
            return Save("ODD", info.packageName, Join(Join(columns, sides), tailColumns), Insert(values, columns.Length, sideValues));
        }

        /// <summary>
        /// The per-side lead fields of ODDInfo (LGroupCount .. BPitch3_4), named as their columns.
        /// </summary>
        public static string[] ODDInfoLeadFields()
        {
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
            foreach (FieldInfo field in typeof(ODDInfo).GetFields())
            {
                if (field.Name.Length > 1 && "LRTB".IndexOf(field.Name[0]) >= 0 && char.IsUpper(field.Name[1]))
                    names.Add(field.Name);
            }
            return names.ToArray();
        }

        private static string[] Join(string[] a, string[] b)
        {
            string[] all = new string[a.Length + b.Length];
            a.CopyTo(all, 0);
            b.CopyTo(all, a.Length);
            return all;
        }

        /// <summary>
        /// a with b's items inserted at index at.
        /// </summary>
        private static object[] Insert(object[] a, int at, object[] b)
        {
            object[] all = new object[a.Length + b.Length];
            Array.Copy(a, 0, all, 0, at);
            b.CopyTo(all, at);
            Array.Copy(a, at, all, at + b.Length, a.Length - at);
            return all;
        }
    }
}
