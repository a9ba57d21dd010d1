using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace DeviceDll
{
    /// <summary>
    /// Moves the fields of a package data object (leadData, ODDInfo) between a database row and
    /// the editor grids: a settings grid with one row per field (name, value) and a lead grid with
    /// one row per side. Fields are found by name; text fields take the text as it is, number and
    /// bool fields are converted.
    /// </summary>
    internal static class PackageGrid
    {
        /// <summary>
        /// Copies the row's columns into the fields; map holds pairs of field name and column name.
        /// A DBNull leaves the field as it is.
        /// </summary>
        public static void FromRow(object data, DataRow row, string[] map)
        {
            for (int i = 0; i < map.Length; i += 2)
            {
                object value = row[map[i + 1]];
                if (value != DBNull.Value)
                    SetField(data, map[i], value);
            }
        }

        private static void SetField(object data, string name, object value)
        {
            FieldInfo field = data.GetType().GetField(name);
            if (field.FieldType == typeof(bool) && value is string)
                value = ((string)value).Trim() == "1" || ((string)value).Trim().Equals("True", StringComparison.OrdinalIgnoreCase);
            else if (field.FieldType == typeof(string))
                value = Convert.ToString(value);
            else
                value = Convert.ChangeType(value, field.FieldType);
            field.SetValue(data, value);
        }

        /// <summary>
        /// One row per field: labels and fields go in pairs (label, field name). A bool field gets
        /// a check box.
        /// </summary>
        public static void FillSettings(DataGridView grid, object data, string[] fields)
        {
            grid.Rows.Clear();
            for (int i = 0; i < fields.Length; i += 2)
            {
                FieldInfo field = data.GetType().GetField(fields[i + 1]);
                int index = grid.Rows.Add(fields[i]);
                if (field.FieldType == typeof(bool))
                    grid.Rows[index].Cells[1] = new DataGridViewCheckBoxCell();
                grid.Rows[index].Cells[1].Value = field.GetValue(data);
            }
        }

        /// <summary>
        /// One row per side; the column Name is the field name after the side's prefix.
        /// </summary>
        public static void FillLeads(DataGridView grid, object data, string[] sides, string[] prefixes)
        {
            grid.Rows.Clear();
            for (int s = 0; s < sides.Length; s++)
            {
                int index = grid.Rows.Add();
                grid.Rows[index].HeaderCell.Value = sides[s];
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    grid.Rows[index].Cells[column.Index].Value = data.GetType().GetField(prefixes[s] + column.Name).GetValue(data);
                }
            }
        }

        /// <summary>
        /// Reads both grids back into the fields; false, after naming the value, when one does not
        /// fit its field.
        /// </summary>
        public static bool Read(DataGridView settings, string[] fields, DataGridView leads, string[] sides, string[] prefixes, object data)
        {
            settings.EndEdit();
            leads.EndEdit();
            for (int i = 0; i < fields.Length; i += 2)
            {
                if (!TrySet(data, fields[i + 1], settings.Rows[i / 2].Cells[1].Value, fields[i]))
                    return false;
            }
            for (int s = 0; s < sides.Length; s++)
            {
                foreach (DataGridViewColumn column in leads.Columns)
                {
                    if (!TrySet(data, prefixes[s] + column.Name, leads.Rows[s].Cells[column.Index].Value, sides[s] + " " + column.HeaderText))
                        return false;
                }
            }
            return true;
        }

        private static bool TrySet(object data, string name, object value, string label)
        {
            FieldInfo field = data.GetType().GetField(name);
            string text = Convert.ToString(value).Trim();
            try
            {
                if (field.FieldType == typeof(bool))
                    SetField(data, name, Convert.ToBoolean(value ?? false));
                else if (field.FieldType == typeof(string) && !IsNumberText(data, field))
                    SetField(data, name, text);
                else
                {
                    // Number fields, and the number fields leadData keeps as text, must parse.
                    double.Parse(text);
                    SetField(data, name, text);
                }
            }
            catch (FormatException)
            {
                MessageBox.Show(label + " is incorrect");
                return false;
            }
            return true;
        }

        /// <summary>
        /// leadData keeps numbers as text; its text-only fields are the names, nozzle, camera,
        /// lead type and deleted flag.
        /// </summary>
        private static bool IsNumberText(object data, FieldInfo field)
        {
            if (!(data is leadData))
                return false;
            switch (field.Name)
            {
                case "PackageName":
                case "PackageType":
                case "Comment":
                case "LeadType":
                case "NozzleID":
                case "CameraType":
                case "Deleted":
                    return false;
            }
            return true;
        }
    }
}
