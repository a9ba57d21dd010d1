/*
 * Builds one entry of the shared job data, Global.g_JobData, from package and part records that
 * Global.g_DB returns, with one method for cnnData entries and one for bgaData entries. Both
 * methods follow the same order. They stamp the entry with the index and the PartData identity,
 * fetch a DataSet through SelectPickData, stop if either of its tables is empty, then copy columns
 * from the first Pack row and the first Part row into the entry. The CNN method reads per-side
 * lead geometry, while the BGA method reads ball-grid geometry plus missing-ball information.
 * Every call overwrites fields of the entry at the given index in place, so the caller owns the
 * choice of slot.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace NorteVel
{
    internal partial class CJobFile
    {
        /// <summary>
        /// Fills the cnnData entry at index for APart; index must be a valid position in
        /// Global.g_JobData.cnnData.
        /// </summary>
        private void SetCNNData(int index, PartData APart)
        {
            // These identity fields are written before the query, so they are set even when the
            // early return below leaves the rest of the entry untouched.
            Global.g_JobData.cnnData[index].Index = index;
            Global.g_JobData.cnnData[index].PackageName = APart.PackageName;
            Global.g_JobData.cnnData[index].DBNo = APart.PackageNo;
            Global.g_JobData.cnnData[index].PackageType = "SMT";
            Global.g_JobData.cnnData[index].Comment = "(null)";
            DataSet dsTemp = new DataSet();
            // SelectPickData is keyed on part name, package name and pack type, and the code below
            // expects the returned DataSet to hold tables named Part and Pack.
            dsTemp = Global.g_DB.SelectPickData(APart.PartName, APart.PackageName, APart.PackType);

            // If either table is empty, the method returns here and every later field keeps
            // whatever value the entry held before this call. Only row 0 of each table is ever
            // read, so extra matching rows are ignored.
            if (dsTemp.Tables["Part"].Rows.Count == 0 || dsTemp.Tables["Pack"].Rows.Count == 0)
                return;

            // "(null)" is passed as the fallback. Only a value that turns into an empty string is
            // replaced with "Gull" on the next line.
            Global.g_JobData.cnnData[index].LeadType = Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["LeadType"], "(null)").ToString();
            if (Global.g_JobData.cnnData[index].LeadType == string.Empty) Global.g_JobData.cnnData[index].LeadType = "Gull";
            // The size columns map across axes by name: SizeX goes to CLength, SizeY to Width and
            // SizeZ to Height. Each passes through Convert.ToSingle, which throws FormatException
            // if the cast result is a non-numeric string.
            Global.g_JobData.cnnData[index].CLength = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["SizeX"], 0));
            Global.g_JobData.cnnData[index].Width = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["SizeY"], 0));
            Global.g_JobData.cnnData[index].Height = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["SizeZ"], 0));
            Global.g_JobData.cnnData[index].NozzleID = Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["Nozzle"], "A").ToString();
            // Lead counts and the geometry that follows are read per side. The database prefixes
            // Left, Right, Top and Bot become the L, R, U and D (Up/Down) fields of the entry.
            Global.g_JobData.cnnData[index].NoLeftLead = Convert.ToInt32(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["LeftCount"], 0));
            Global.g_JobData.cnnData[index].NoRightLead = Convert.ToInt32(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["RightCount"], 0));
            Global.g_JobData.cnnData[index].NoUpLead = Convert.ToInt32(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["TopCount"], 0));
            Global.g_JobData.cnnData[index].NoDownLead = Convert.ToInt32(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["BotCount"], 0));
            Global.g_JobData.cnnData[index].LLeadLeng = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["LeftLength"], 0));
            Global.g_JobData.cnnData[index].RLeadLeng = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["RightLength"], 0));
            Global.g_JobData.cnnData[index].ULeadLeng = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["TopLength"], 0));
            Global.g_JobData.cnnData[index].DLeadLeng = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["BotLength"], 0));
            Global.g_JobData.cnnData[index].LLeadWid = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["LeftWidth"], 0));
            Global.g_JobData.cnnData[index].RLeadWid = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["RightWidth"], 0));
            Global.g_JobData.cnnData[index].ULeadWid = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["TopWidth"], 0));
            Global.g_JobData.cnnData[index].DLeadWid = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["BotWidth"], 0));
            Global.g_JobData.cnnData[index].LLeadPitch = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["LeftPitch"], 0));
            Global.g_JobData.cnnData[index].RLeadPitch = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["RightPitch"], 0));
            Global.g_JobData.cnnData[index].ULeadPitch = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["TopPitch"], 0));
            Global.g_JobData.cnnData[index].DLeadPitch = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["BotPitch"], 0));
            Global.g_JobData.cnnData[index].LLeadFootLeng = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["LeftFoot"], 0));
            Global.g_JobData.cnnData[index].RLeadFootLeng = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["RightFoot"], 0));
            Global.g_JobData.cnnData[index].ULeadFootLeng = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["TopFoot"], 0));
            Global.g_JobData.cnnData[index].DLeadFootLeng = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["BotFoot"], 0));
            // The boolean column is stored as the literal text "True" or "False", so a value of 1
            // or true becomes "True" and a fallback of false becomes "False".
            Global.g_JobData.cnnData[index].Polarity = (Convert.ToBoolean(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["Polarity"], false)).Equals(true) ? "True" : "False");
            Global.g_JobData.cnnData[index].LightDown = Convert.ToInt32(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["LightDown"], 0));
            Global.g_JobData.cnnData[index].LightSide = Convert.ToInt32(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["LightSide"], 0));
            // The speed is kept as text with a percent sign appended. A stored 50 becomes "50%",
            // and the "10" fallback gives "10%".
            Global.g_JobData.cnnData[index].XY_Speed = Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["XYSpeed"], "10").ToString() + "%";
            Global.g_JobData.cnnData[index].Z_Speed = Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["ZSpeed"], "10").ToString() + "%";
            // Z_Force, PushCount, Image and Training are fixed values, not database values, and
            // they reset the entry on every successful call.
            Global.g_JobData.cnnData[index].Z_Force = 0;
            // Feeder is read without DataSetCast. A DBNull value turns into an empty string
            // through ToString.
            Global.g_JobData.cnnData[index].FeederType = dsTemp.Tables["Part"].Rows[0]["Feeder"].ToString();
            // An empty Reel value, including a DBNull that ToString makes empty, defaults to
            // "8mm". For example, "12mm" is kept as is and "" becomes "8mm".
            Global.g_JobData.cnnData[index].ReelType = (dsTemp.Tables["Part"].Rows[0]["Reel"].ToString().Equals("") == true ? "8mm" : dsTemp.Tables["Part"].Rows[0]["Reel"].ToString());
            Global.g_JobData.cnnData[index].PushCount = 0;
            Global.g_JobData.cnnData[index].Image = "IMAGE";
            Global.g_JobData.cnnData[index].Training = false;
            // Camera is also read raw, unlike most Pack columns, so no fallback value applies to
            // it.
            Global.g_JobData.cnnData[index].CameraType = dsTemp.Tables["Pack"].Rows[0]["Camera"].ToString();
            Global.g_JobData.cnnData[index].VisionOption = Convert.ToInt32(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["VisionOption"], 0));
            Global.g_JobData.cnnData[index].LSTolerance = Convert.ToInt32(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["LSTolerance"], 0));
            // Deleted and CameraBracket are fixed strings written on every successful call,
            // whatever the Pack row holds.
            Global.g_JobData.cnnData[index].Deleted = "010";
            Global.g_JobData.cnnData[index].CameraBracket = "DOWN";
            Global.g_JobData.cnnData[index].BlowTime = Convert.ToInt32(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["BlowTime"], 0));
            Global.g_JobData.cnnData[index].PickTime = Convert.ToInt32(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["PickTime"], 0));
            Global.g_JobData.cnnData[index].PlaceTime = Convert.ToInt32(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["PlaceTime"], 0));
            Global.g_JobData.cnnData[index].SizeTolerance = Convert.ToInt32(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["SizeTolerance"], 0));

            // false is passed as the AutoTeach fallback through DataSetCast.
            Global.g_JobData.cnnData[index].AutoTeach = Convert.ToBoolean(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["AutoTeach"], false));
            // The auto-teach offsets and HoleSize are floats whose fallback is 0.
            Global.g_JobData.cnnData[index].AutoTeachOffsetX = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["AutoTeachOffsetX"], 0));
            Global.g_JobData.cnnData[index].AutoTeachOffsetY = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["AutoTeachOffsetY"], 0));
            Global.g_JobData.cnnData[index].HoleSize = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["HoleSize"], 0));
        }

        /// <summary>
        /// Fills the bgaData entry at index for APart; index must be a valid position in
        /// Global.g_JobData.bgaData. The common fields follow the same rules as SetCNNData, but the
        /// lead fields are replaced by ball-grid fields and missing-ball data.
        /// </summary>
        private void SetBGAData(int index, PartData APart)
        {
            Global.g_JobData.bgaData[index].Index = index;
            Global.g_JobData.bgaData[index].Index = index;
            Global.g_JobData.bgaData[index].PackageName = APart.PackageName;
            Global.g_JobData.bgaData[index].DBNo = APart.PackageNo;
            // PackageType is written as "SMT" here as well, so the two arrays are told apart by
            // the array itself, not by this field.
            Global.g_JobData.bgaData[index].PackageType = "SMT";
            Global.g_JobData.bgaData[index].Comment = "(null)";
            DataSet dsTemp = new DataSet();
            // The lookup is the same three-key SelectPickData call as the CNN path, and it needs
            // the same Part and Pack tables.
            dsTemp = Global.g_DB.SelectPickData(APart.PartName, APart.PackageName, APart.PackType);

            // An empty Part or Pack table leaves everything after the identity fields unchanged,
            // including the missing-ball list, which is not cleared on this path.
            if (dsTemp.Tables["Part"].Rows.Count == 0 || dsTemp.Tables["Pack"].Rows.Count == 0) return;            

            // The lead type follows the same rule as the CNN path: only an empty result falls back
            // to "Gull".
            Global.g_JobData.bgaData[index].LeadType = Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["LeadType"], "(null)").ToString();
            if (Global.g_JobData.bgaData[index].LeadType == string.Empty) Global.g_JobData.bgaData[index].LeadType = "Gull";
            Global.g_JobData.bgaData[index].CLength = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["SizeX"], 0));
            Global.g_JobData.bgaData[index].Width = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["SizeY"], 0));
            Global.g_JobData.bgaData[index].Height = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["SizeZ"], 0));
            Global.g_JobData.bgaData[index].NozzleID = Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["Nozzle"], "A").ToString();
            // The ball grid dimensions are counts: XCount and YCount become the number of balls
            // along each axis, with 0 when the value is absent.
            Global.g_JobData.bgaData[index].BallNoX = Convert.ToInt32(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["XCount"], 0));
            Global.g_JobData.bgaData[index].BallNoY = Convert.ToInt32(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["YCount"], 0));
            Global.g_JobData.bgaData[index].BallRadius = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["Diameter"], 0));
            Global.g_JobData.bgaData[index].BallPitchX = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["XPitch"], 0));
            Global.g_JobData.bgaData[index].BallPitchY = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["YPitch"], 0));
            Global.g_JobData.bgaData[index].BallHeight = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["BallHeight"], 0));
            // The ball position tolerances are read as floats, while SizeTolerance and LSTolerance
            // further down are read as integers.
            Global.g_JobData.bgaData[index].BallXTolerance = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["BallXTolerance"], 0));
            Global.g_JobData.bgaData[index].BallYTolerance = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["BallYTolerance"], 0));
            // GridType is an integer code passed through unchanged, while the angle, location and
            // tolerance grid fields are floats.
            Global.g_JobData.bgaData[index].GridType = Convert.ToInt32(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["GridType"], 0));
            Global.g_JobData.bgaData[index].GridAngle = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["GridAngle"], 0));
            Global.g_JobData.bgaData[index].GridAngleTolerance = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["GridAngleTolerance"], 0));
            Global.g_JobData.bgaData[index].GridLocX = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["GridLocX"], 0));
            Global.g_JobData.bgaData[index].GridLocXTolerance = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["GridLocXTolerance"], 0));
            Global.g_JobData.bgaData[index].GridLocY = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["GridLocY"], 0));
            Global.g_JobData.bgaData[index].GridLocYTolerance = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["GridLocYTolerance"], 0));
            // Polarity is converted to the text "True" or "False", exactly as in SetCNNData.
            Global.g_JobData.bgaData[index].Polarity = (Convert.ToBoolean(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["Polarity"], false)).Equals(true) ? "True" : "False");
            Global.g_JobData.bgaData[index].LightDown = Convert.ToInt32(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["LightDown"], 0));
            Global.g_JobData.bgaData[index].LightSide = Convert.ToInt32(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["LightSide"], 0));
            // Both speeds are stored as text with "%", for example 30 becoming "30%", with a
            // fallback of "10%".
            Global.g_JobData.bgaData[index].XY_Speed = Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["XYSpeed"], "10").ToString() + "%";
            Global.g_JobData.bgaData[index].Z_Speed = Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["ZSpeed"], "10").ToString() + "%";
            Global.g_JobData.bgaData[index].Z_Force = 0;
            // Feeder and Reel come from the Part table, not the Pack table, and Reel defaults to
            // "8mm" when it is empty.
            Global.g_JobData.bgaData[index].FeederType = dsTemp.Tables["Part"].Rows[0]["Feeder"].ToString();
            Global.g_JobData.bgaData[index].ReelType = (dsTemp.Tables["Part"].Rows[0]["Reel"].ToString().Equals("") == true ? "8mm" : dsTemp.Tables["Part"].Rows[0]["Reel"].ToString());
            Global.g_JobData.bgaData[index].PushCount = 0;
            Global.g_JobData.bgaData[index].Image = "IMAGE";
            Global.g_JobData.bgaData[index].Training = false;
            Global.g_JobData.bgaData[index].CameraType = dsTemp.Tables["Pack"].Rows[0]["Camera"].ToString();
            Global.g_JobData.bgaData[index].VisionOption = Convert.ToInt32(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["VisionOption"], 0));
            Global.g_JobData.bgaData[index].LSTolerance = Convert.ToInt32(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["LSTolerance"], 0));
            // These fixed values match those written by SetCNNData, so CNN and BGA entries start
            // from the same defaults.
            Global.g_JobData.bgaData[index].Deleted = "010";
            Global.g_JobData.bgaData[index].CameraBracket = "DOWN";
            Global.g_JobData.bgaData[index].BlowTime = Convert.ToInt32(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["BlowTime"], 0));
            Global.g_JobData.bgaData[index].PickTime = Convert.ToInt32(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["PickTime"], 0));
            Global.g_JobData.bgaData[index].PlaceTime = Convert.ToInt32(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["PlaceTime"], 0));
            Global.g_JobData.bgaData[index].SizeTolerance = Convert.ToInt32(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["SizeTolerance"], 0));

            // false is passed as the AutoTeach fallback through DataSetCast.
            Global.g_JobData.bgaData[index].AutoTeach = Convert.ToBoolean(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["AutoTeach"], false));
            Global.g_JobData.bgaData[index].AutoTeachOffsetX = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["AutoTeachOffsetX"], 0));
            Global.g_JobData.bgaData[index].AutoTeachOffsetY = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["AutoTeachOffsetY"], 0));
            Global.g_JobData.bgaData[index].HoleSize = Convert.ToSingle(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["HoleSize"], 0));

            // MissingBall is the boolean flag. The detail string is read separately on the next
            // line.
            Global.g_JobData.bgaData[index].MissingBall = Convert.ToBoolean(Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["MissingBall"], false));
            // The fallback is an empty string, so an absent MissingBallInfo value leads to no list
            // entry.
            string strMissingBall = Global.g_DB.DataSetCast(dsTemp.Tables["Pack"].Rows[0]["MissingBallInfo"], "").ToString();
            // The list is cleared first, so repeated calls for the same index do not pile up
            // entries from earlier parts.
            Global.g_JobData.bgaData[index].arMissingBall.Clear();
            // The whole MissingBallInfo string is added as one item without being split, so after
            // a successful call arMissingBall holds either zero or one entry.
            if (strMissingBall != "")
            {
                Global.g_JobData.bgaData[index].arMissingBall.Add(strMissingBall);
            }            
        }
    }
}
