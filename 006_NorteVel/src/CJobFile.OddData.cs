/*
 * Fills one entry of the shared job table Global.g_JobData.oddData from a part record and its
 * package data in the database. SetODDData first writes the identity fields that come straight
 * from the PartData argument. It then asks Global.g_DB.SelectPickData for a DataSet holding a
 * "Part" and a "Pack" table, keyed by the part name, package name and pack type. If either table
 * has no rows it stops there; otherwise it copies the first row of each table field by field,
 * passing most values through Global.g_DB.DataSetCast with a fallback and then through Convert to
 * the field's type. The entry is written in place, so callers see the result only through the
 * global array.
 */
using System;
using System.Data;
using System.Diagnostics.Eventing.Reader;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using NorteVel;

namespace NorteVel
{
    partial class CJobFile
    {
        /// <summary>
        /// Writes into Global.g_JobData.oddData[index] directly, so index must lie inside that
        /// array or the first assignment throws. Only the fields named below are touched, and any
        /// other field of the entry keeps what it held before the call. An early return, or an
        /// exception on any later line, leaves the entry partly updated rather than rolled back.
        /// </summary>
        private void SetODDData(int index, PartData APart)
        {
            // These values come from the caller and from fixed text, and they are set before the
            // database lookup. They therefore survive even when the lookup finds nothing and the
            // method returns early. PackageNo on the part lands in the DBNo field.
            Global.g_JobData.oddData[index].Index = index;
            Global.g_JobData.oddData[index].Index = index;
            Global.g_JobData.oddData[index].PackageName = APart.PackageName;
            Global.g_JobData.oddData[index].DBNo = APart.PackageNo;
            // PackageType and Comment are fixed strings, not read from the part or the database,
            // so every entry this method fills gets "SMT" and "(null)".
            Global.g_JobData.oddData[index].PackageType = "SMT";
            Global.g_JobData.oddData[index].Comment = "(null)";
            DataSet tempSet = new DataSet();
            // The lookup is keyed on three values of the part: PartName, PackageName and PackType.
            // The rest of the method expects the returned DataSet to contain tables named "Part"
            // and "Pack". A DataSet's table indexer gives null for a name it does not hold, and
            // the Rows access on the next line would then throw.
            tempSet = Global.g_DB.SelectPickData(APart.PartName, APart.PackageName, APart.PackType);
            // Both tables must have at least one row before any column is read. When either is
            // empty, the entry keeps only the values set above, and every lead, size and timing
            // field stays as it was. Only row 0 of each table is used later, so any further
            // matching rows are ignored.
            if (tempSet.Tables["Part"].Rows.Count == 0 || tempSet.Tables["Pack"].Rows.Count == 0) return;
            // LeadType passes "(null)" as the DataSetCast fallback, and the next line replaces
            // only an exact empty string with "Gull". So a column holding "" ends as "Gull", while
            // a value that DataSetCast turns into its fallback stays "(null)".
            Global.g_JobData.oddData[index].LeadType = Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LeadType"], "(null)").ToString();
            if (Global.g_JobData.oddData[index].LeadType == string.Empty) Global.g_JobData.oddData[index].LeadType = "Gull";
            // The Pack column names differ from the field names: SizeX goes to CLength, SizeY to
            // Width and SizeZ to Height. Convert.ToSingle narrows whatever numeric type the column
            // holds to float.
            Global.g_JobData.oddData[index].CLength = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["SizeX"], 0));
            Global.g_JobData.oddData[index].Width = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["SizeY"], 0));
            Global.g_JobData.oddData[index].Height = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["SizeZ"], 0));
            // Nozzle has "A" as its DataSetCast fallback, and the result is turned into text with
            // ToString.
            Global.g_JobData.oddData[index].NozzleID = Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["Nozzle"], "A").ToString();
            // The four group counts use the column prefixes L, R, T and B, which map onto the
            // field prefixes L, R, U and D. The same letter mapping holds for every per-side block
            // below; for example, TGroupCount fills ULeadGroups and BCount2 fills DLeadNo2.
            Global.g_JobData.oddData[index].LLeadGroups = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LGroupCount"], 0));
            Global.g_JobData.oddData[index].RLeadGroups = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RGroupCount"], 0));
            Global.g_JobData.oddData[index].ULeadGroups = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TGroupCount"], 0));
            Global.g_JobData.oddData[index].DLeadGroups = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BGroupCount"], 0));
            // The left side is read group by group. For each of groups 1 to 4 it reads the count,
            // length, width, pitch and foot columns, and between consecutive groups it reads the
            // pitch columns LPitch1_2, LPitch2_3 and LPitch3_4. All four groups are read whatever
            // LGroupCount says, so a package with two groups still gets values for groups 3 and 4,
            // taken from the row or from the 0 fallback.
            Global.g_JobData.oddData[index].LLeadNo1 = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LCount1"], 0));
            Global.g_JobData.oddData[index].LLeadLeng1 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LLength1"], 0));
            Global.g_JobData.oddData[index].LLeadWid1 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LWidth1"], 0));
            Global.g_JobData.oddData[index].LLeadPitch1 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LPitch1"], 0));
            Global.g_JobData.oddData[index].LLeadFootLeng1 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LFoot1"], 0));
            Global.g_JobData.oddData[index].LGroupPitch1_2 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LPitch1_2"], 0)); ;
            Global.g_JobData.oddData[index].LLeadNo2 = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LCount2"], 0));
            Global.g_JobData.oddData[index].LLeadLeng2 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LLength2"], 0));
            Global.g_JobData.oddData[index].LLeadWid2 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LWidth2"], 0));
            Global.g_JobData.oddData[index].LLeadPitch2 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LPitch2"], 0));
            Global.g_JobData.oddData[index].LLeadFootLeng2 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LFoot2"], 0));
            Global.g_JobData.oddData[index].LGroupPitch2_3 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LPitch2_3"], 0)); ;
            Global.g_JobData.oddData[index].LLeadNo3 = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LCount3"], 0));
            Global.g_JobData.oddData[index].LLeadLeng3 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LLength3"], 0));
            Global.g_JobData.oddData[index].LLeadWid3 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LWidth3"], 0));
            Global.g_JobData.oddData[index].LLeadPitch3 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LPitch3"], 0));
            Global.g_JobData.oddData[index].LLeadFootLeng3 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LFoot3"], 0));
            Global.g_JobData.oddData[index].LGroupPitch3_4 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LPitch3_4"], 0)); ;
            Global.g_JobData.oddData[index].LLeadNo4 = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LCount4"], 0));
            Global.g_JobData.oddData[index].LLeadLeng4 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LLength4"], 0));
            Global.g_JobData.oddData[index].LLeadWid4 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LWidth4"], 0));
            Global.g_JobData.oddData[index].LLeadPitch4 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LPitch4"], 0));
            Global.g_JobData.oddData[index].LLeadFootLeng4 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LFoot4"], 0));
            // The right side follows the same layout with R columns: five values per group for
            // groups 1 to 4, plus the group pitches between them.
            Global.g_JobData.oddData[index].RLeadNo1 = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RCount1"], 0));
            Global.g_JobData.oddData[index].RLeadLeng1 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RLength1"], 0));
            Global.g_JobData.oddData[index].RLeadWid1 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RWidth1"], 0));
            Global.g_JobData.oddData[index].RLeadPitch1 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RPitch1"], 0));
            Global.g_JobData.oddData[index].RLeadFootLeng1 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RFoot1"], 0));
            Global.g_JobData.oddData[index].RGroupPitch1_2 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RPitch1_2"], 0));
            Global.g_JobData.oddData[index].RLeadNo2 = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RCount2"], 0));
            Global.g_JobData.oddData[index].RLeadLeng2 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RLength2"], 0));
            Global.g_JobData.oddData[index].RLeadWid2 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RWidth2"], 0));
            Global.g_JobData.oddData[index].RLeadPitch2 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RPitch2"], 0));
            Global.g_JobData.oddData[index].RLeadFootLeng2 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RFoot2"], 0));
            Global.g_JobData.oddData[index].RGroupPitch2_3 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RPitch2_3"], 0));
            Global.g_JobData.oddData[index].RLeadNo3 = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RCount3"], 0));
            Global.g_JobData.oddData[index].RLeadLeng3 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RLength3"], 0));
            Global.g_JobData.oddData[index].RLeadWid3 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RWidth3"], 0));
            Global.g_JobData.oddData[index].RLeadPitch3 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RPitch3"], 0));
            Global.g_JobData.oddData[index].RLeadFootLeng3 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RFoot3"], 0));
            Global.g_JobData.oddData[index].RGroupPitch3_4 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RPitch3_4"], 0));
            Global.g_JobData.oddData[index].RLeadNo4 = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RCount4"], 0));
            Global.g_JobData.oddData[index].RLeadLeng4 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RLength4"], 0));
            Global.g_JobData.oddData[index].RLeadWid4 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RWidth4"], 0));
            Global.g_JobData.oddData[index].RLeadPitch4 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RPitch4"], 0));
            Global.g_JobData.oddData[index].RLeadFootLeng4 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["RFoot4"], 0));
            // Top columns (T prefix) fill the U fields in the same layout as the left and right
            // sides.
            Global.g_JobData.oddData[index].ULeadNo1 = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TCount1"], 0));
            Global.g_JobData.oddData[index].ULeadLeng1 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TLength1"], 0));
            Global.g_JobData.oddData[index].ULeadWid1 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TWidth1"], 0));
            Global.g_JobData.oddData[index].ULeadPitch1 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TPitch1"], 0));
            Global.g_JobData.oddData[index].ULeadFootLeng1 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TFoot1"], 0));
            Global.g_JobData.oddData[index].UGroupPitch1_2 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TPitch1_2"], 0));
            Global.g_JobData.oddData[index].ULeadNo2 = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TCount2"], 0));
            Global.g_JobData.oddData[index].ULeadLeng2 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TLength2"], 0));
            Global.g_JobData.oddData[index].ULeadWid2 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TWidth2"], 0));
            Global.g_JobData.oddData[index].ULeadPitch2 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TPitch2"], 0));
            Global.g_JobData.oddData[index].ULeadFootLeng2 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TFoot2"], 0));
            Global.g_JobData.oddData[index].UGroupPitch2_3 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TPitch2_3"], 0));
            Global.g_JobData.oddData[index].ULeadNo3 = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TCount3"], 0));
            Global.g_JobData.oddData[index].ULeadLeng3 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TLength3"], 0));
            Global.g_JobData.oddData[index].ULeadWid3 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TWidth3"], 0));
            Global.g_JobData.oddData[index].ULeadPitch3 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TPitch3"], 0));
            Global.g_JobData.oddData[index].ULeadFootLeng3 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TFoot3"], 0));
            Global.g_JobData.oddData[index].UGroupPitch3_4 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TPitch3_4"], 0));
            Global.g_JobData.oddData[index].ULeadNo4 = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TCount4"], 0));
            Global.g_JobData.oddData[index].ULeadLeng4 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TLength4"], 0));
            Global.g_JobData.oddData[index].ULeadWid4 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TWidth4"], 0));
            Global.g_JobData.oddData[index].ULeadPitch4 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TPitch4"], 0));
            Global.g_JobData.oddData[index].ULeadFootLeng4 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["TFoot4"], 0));
            // Bottom columns (B prefix) fill the D fields and complete the four sides. Each side
            // contributes 4 groups × 5 values plus 3 group pitches, which makes 23 fields per side
            // and 92 in all.
            Global.g_JobData.oddData[index].DLeadNo1 = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BCount1"], 0));
            Global.g_JobData.oddData[index].DLeadLeng1 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BLength1"], 0));
            Global.g_JobData.oddData[index].DLeadWid1 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BWidth1"], 0));
            Global.g_JobData.oddData[index].DLeadPitch1 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BPitch1"], 0));
            Global.g_JobData.oddData[index].DLeadFootLeng1 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BFoot1"], 0));
            Global.g_JobData.oddData[index].DGroupPitch1_2 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BPitch1_2"], 0));
            Global.g_JobData.oddData[index].DLeadNo2 = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BCount2"], 0));
            Global.g_JobData.oddData[index].DLeadLeng2 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BLength2"], 0));
            Global.g_JobData.oddData[index].DLeadWid2 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BWidth2"], 0));
            Global.g_JobData.oddData[index].DLeadPitch2 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BPitch2"], 0));
            Global.g_JobData.oddData[index].DLeadFootLeng2 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BFoot2"], 0));
            Global.g_JobData.oddData[index].DGroupPitch2_3 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BPitch2_3"], 0));
            Global.g_JobData.oddData[index].DLeadNo3 = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BCount3"], 0));
            Global.g_JobData.oddData[index].DLeadLeng3 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BLength3"], 0));
            Global.g_JobData.oddData[index].DLeadWid3 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BWidth3"], 0));
            Global.g_JobData.oddData[index].DLeadPitch3 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BPitch3"], 0));
            Global.g_JobData.oddData[index].DLeadFootLeng3 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BFoot3"], 0));
            Global.g_JobData.oddData[index].DGroupPitch3_4 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BPitch3_4"], 0));
            Global.g_JobData.oddData[index].DLeadNo4 = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BCount4"], 0));
            Global.g_JobData.oddData[index].DLeadLeng4 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BLength4"], 0));
            Global.g_JobData.oddData[index].DLeadWid4 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BWidth4"], 0));
            Global.g_JobData.oddData[index].DLeadPitch4 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BPitch4"], 0));
            Global.g_JobData.oddData[index].DLeadFootLeng4 = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BFoot4"], 0));
            // Polarity is kept as the text "True" or "False", not as a bool. Convert.ToBoolean
            // accepts a bool, a number (any non-zero value gives true) or the strings "True" and
            // "False" in any letter case; any other text makes it throw FormatException.
            Global.g_JobData.oddData[index].Polarity = Convert.ToBoolean(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["Polarity"], false)).Equals(true) ? "True" : "False";
            // If a column behind one of these integer fields holds a fractional number,
            // Convert.ToInt32 rounds to the nearest integer, with ties going to the even one: 2.4
            // gives 2, 2.5 gives 2 and 3.5 gives 4. It does not truncate.
            Global.g_JobData.oddData[index].LightDown = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LightDown"], 0));
            Global.g_JobData.oddData[index].LightSide = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LightSide"], 0));
            // The speed value is joined to "%" by string concatenation, which calls ToString on
            // the DataSetCast result. A stored 50 becomes "50%", and the "10" fallback gives
            // "10%", so these fields hold text, not numbers.
            Global.g_JobData.oddData[index].XY_Speed = Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["XYSpeed"], "10") + "%";
            Global.g_JobData.oddData[index].Z_Speed = Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["ZSpeed"], "10") + "%";
            // Z_Force and PushCount are reset to 0 on every lookup that finds rows; no database
            // column feeds them.
            Global.g_JobData.oddData[index].Z_Force = 0;
            // FeederType is read from the Part row directly, without DataSetCast. A database null
            // in a DataRow is DBNull.Value, whose ToString gives an empty string, so a missing
            // feeder leaves FeederType empty instead of throwing.
            Global.g_JobData.oddData[index].FeederType = tempSet.Tables["Part"].Rows[0]["Feeder"].ToString();
            // Reel is the only Part value with a default. An empty string, which includes a
            // database null after ToString, becomes "8mm"; any other text is copied as it is.
            Global.g_JobData.oddData[index].ReelType = tempSet.Tables["Part"].Rows[0]["Reel"].ToString().Equals("") ? "8mm" : tempSet.Tables["Part"].Rows[0]["Reel"].ToString();
            Global.g_JobData.oddData[index].PushCount = 0;
            // Image and Training also get fixed values on every lookup that finds rows.
            Global.g_JobData.oddData[index].Image = "IMAGE";
            Global.g_JobData.oddData[index].Training = false;
            // Camera is read the same way as FeederType: straight from the row with ToString and
            // no fallback, so a null gives an empty CameraType.
            Global.g_JobData.oddData[index].CameraType = tempSet.Tables["Pack"].Rows[0]["Camera"].ToString();
            // VisionOption and LSTolerance use the same 0 fallback and integer conversion as the
            // light levels.
            Global.g_JobData.oddData[index].VisionOption = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["VisionOption"], 0));
            Global.g_JobData.oddData[index].LSTolerance = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["LSTolerance"], 0));
            // Deleted and CameraBracket get fixed strings that no column feeds, written on every
            // lookup that finds rows.
            Global.g_JobData.oddData[index].Deleted = "010";
            Global.g_JobData.oddData[index].CameraBracket = "DOWN";
            // The blow, pick and place times and the size tolerance are integers with a 0
            // fallback, converted the same way as the light levels above.
            Global.g_JobData.oddData[index].BlowTime = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["BlowTime"], 0));
            Global.g_JobData.oddData[index].PickTime = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["PickTime"], 0));
            Global.g_JobData.oddData[index].PlaceTime = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["PlaceTime"], 0));
            Global.g_JobData.oddData[index].SizeTolerance = Convert.ToInt32(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["SizeTolerance"], 0));
            // AutoTeach is read through DataSetCast like Polarity, so a missing value maps to
            // false through the false passed to DataSetCast.
            Global.g_JobData.oddData[index].AutoTeach = Convert.ToBoolean(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["AutoTeach"], false));
            // The auto-teach offsets and HoleSize are floats that default to 0.
            Global.g_JobData.oddData[index].AutoTeachOffsetX = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["AutoTeachOffsetX"], 0));
            Global.g_JobData.oddData[index].AutoTeachOffsetY = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["AutoTeachOffsetY"], 0));
            // HoleSize is the last field written. The method then returns without any further
            // check, and the filled entry can be reached only through Global.g_JobData.oddData.
            Global.g_JobData.oddData[index].HoleSize = Convert.ToSingle(Global.g_DB.DataSetCast(tempSet.Tables["Pack"].Rows[0]["HoleSize"], 0));

        }
    }
}
