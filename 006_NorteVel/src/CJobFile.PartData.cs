/*
 * Builds one part record per distinct part name in the current job's pick list, then sorts those
 * records by package number into per-category package tables. CreatePartData drives the flow:
 * GetPartCount collects the distinct names, GetPickData finds the first pick entry for each, and
 * Global.g_DB.SelectPickData supplies "Part" and "Pack" rows that fill Global.g_JobData.partData.
 * DataDevide then classifies each record by PackageNo / 100000 and hands it to a category setter,
 * such as SetCCSData or SetSCSData, which queries the same rows again for package geometry and
 * vision settings. Global.g_JobData and Define.PartDataCount are the shared state, so DataDevide
 * depends on CreatePartData having set both first.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;

using Infragistics.Win.UltraWinGrid; 
using Infragistics.Win; 

namespace NorteVel
{
    partial class CJobFile
    {
        /// <summary>
        /// Packs a into the low byte and b into the high byte, e.g. a = 0x34, b = 0x12 gives
        /// 0x1234; in the default unchecked context a high byte of 0x80 or more wraps negative, so
        /// a = 0, b = 0xFF gives -256.
        /// </summary>
        public static short MAKEWORD(Byte a, Byte b)
        {
            return ((short)(((byte)(((int)(a)) & 0xff)) | ((short)((byte)(((int)(b)) & 0xff))) << 8));
        }
        /// <summary>
        /// Puts a in the low 16 bits and b in the high 16 bits; a passes through ushort so its sign
        /// is not extended, e.g. a = -1 (0xFFFF), b = 1 gives 0x0001FFFF = 131071.
        /// </summary>
        public static int MAKELONG(short a, short b)
        {
            return ((int)(((ushort)(((int)(a)) & 0xffff)) | ((int)((short)(((int)(b)) & 0xffff))) << 16));
        }

        #region Create Pick File
        /// <summary>
        /// Appends each name from the first PickNo pick entries that the list does not already
        /// hold, keeping first-seen order; the list is not cleared first, so names already in it
        /// stay and are not added twice.
        /// </summary>
        public void GetPartCount(ref ArrayList nArrayList)
        {
            for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
            {
                if (!nArrayList.Contains(Global.g_JobData.pickData[i].Name))
                    nArrayList.Add(Global.g_JobData.pickData[i].Name);
            }
        }

        /// <summary>
        /// Linear search that returns the first pick entry with an equal name among the first
        /// PickNo, or null when none matches; later duplicates of the same name are never returned.
        /// </summary>
        public PickData GetPickData(string partName)
        {
            PickData aTempPickData = null;
            for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
            {
                if (Global.g_JobData.pickData[i].Name == partName)
                {
                    aTempPickData = Global.g_JobData.pickData[i];
                    break;
                }
            }
            return aTempPickData;
        }

        /// <summary>
        /// Rebuilds partData so slot j holds the j-th distinct part name, copying the basic fields
        /// from that name's first pick entry and the machine settings from the database. The loop
        /// calls GetPickData once per name, so the cost grows with distinct names times PickNo.
        /// </summary>
        public void CreatePartData(PickData[] pick)
        {
            ArrayList aArrayList = new ArrayList();
            PickData aTempPickData = null;
            DataSet dataSet = null;
            GetPartCount(ref aArrayList);
            // Set before the loop because DataDevide reads this count to know how many partData
            // slots are valid.
            Define.PartDataCount = aArrayList.Count;
            for (int j = 0; j < Define.PartDataCount; j++)
            {
                aTempPickData = GetPickData(aArrayList[j].ToString());
                // The name came from the same pick list, so a match is expected; on null the slot
                // is left untouched.
                if (aTempPickData != null)
                {
                    Global.g_JobData.partData[j].Index = j;
                    Global.g_JobData.partData[j].PartName = aArrayList[j].ToString();
                    Global.g_JobData.partData[j].PackageNo = aTempPickData.CompDBNo.ToString();
                    Global.g_JobData.partData[j].PackageName = aTempPickData.PackageName;
                    Global.g_JobData.partData[j].Group = aTempPickData.Group;
                    Global.g_JobData.partData[j].SubGroup = aTempPickData.SubGroup;
                    Global.g_JobData.partData[j].PackType = aTempPickData.PackType;

                    dataSet = new DataSet();
                    // The lookup key is the pick's name, package name and pack type; only row 0 of
                    // each returned table is used.
                    dataSet = Global.g_DB.SelectPickData(aTempPickData.Name, aTempPickData.PackageName, aTempPickData.PackType);
                    // When either table has no rows, only the fields set above are written and the
                    // remaining fields of this slot keep whatever they held before.
                    if (dataSet.Tables["Part"].Rows.Count != 0 && dataSet.Tables["Pack"].Rows.Count != 0)
                    {
                        // Feeder and Reel are read without DataSetCast, so a DBNull becomes an
                        // empty string through ToString.
                        Global.g_JobData.partData[j].FeederType = dataSet.Tables["Part"].Rows[0]["Feeder"].ToString();
                        Global.g_JobData.partData[j].ReelType = dataSet.Tables["Part"].Rows[0]["Reel"].ToString();
                        Global.g_JobData.partData[j].FeederNo = aTempPickData.FeederNo.ToString();
                        Global.g_JobData.partData[j].FeederIndexPitch = dataSet.Tables["Part"].Rows[0]["FeederIndexPitch"].ToString();
                        // Barcode, Description and Inventory get fixed text and Z_Height and
                        // Quantity fixed numbers, not database values.
                        Global.g_JobData.partData[j].Barcode = "(null)";
                        Global.g_JobData.partData[j].PickUpTheta = Convert.ToSingle(dataSet.Tables["Part"].Rows[0]["PickAngle"]);
                        Global.g_JobData.partData[j].Z_Height = 25;
                        Global.g_JobData.partData[j].Description = "PARTDESC";
                        // The second argument of DataSetCast serves as the default, and a "%" is
                        // appended, so a stored 80 gives "80%" and the default gives "50%".
                        Global.g_JobData.partData[j].XY_Speed = Global.g_DB.DataSetCast(dataSet.Tables["Pack"].Rows[0]["XYSpeed"], "50").ToString() + "%";
                        
                        Global.g_JobData.partData[j].Z_Speed = Global.g_DB.DataSetCast(dataSet.Tables["Pack"].Rows[0]["ZSpeed"], "50").ToString() + "%";
                        // Pick_Delay and PickRetry default to 3 and the three Pack timings below
                        // default to 10.
                        Global.g_JobData.partData[j].Pick_Delay = Convert.ToInt32(Global.g_DB.DataSetCast(dataSet.Tables["Part"].Rows[0]["Pick_Delay"],3));
                        Global.g_JobData.partData[j].Quantity = 0;

                        Global.g_JobData.partData[j].Inventory = "(null)";

                        Global.g_JobData.partData[j].BlowTime = Convert.ToInt32(Global.g_DB.DataSetCast(dataSet.Tables["Pack"].Rows[0]["BlowTime"],10));
                        Global.g_JobData.partData[j].PickTime = Convert.ToInt32(Global.g_DB.DataSetCast(dataSet.Tables["Pack"].Rows[0]["PickTime"],10));
                        Global.g_JobData.partData[j].PlaceTime = Convert.ToInt32(Global.g_DB.DataSetCast(dataSet.Tables["Pack"].Rows[0]["PlaceTime"],10));
                        Global.g_JobData.partData[j].R_Speed = Global.g_DB.DataSetCast(dataSet.Tables["Pack"].Rows[0]["RSpeed"], "50").ToString() + "%";
						Global.g_JobData.partData[j].PickRetry = Convert.ToInt32(Global.g_DB.DataSetCast(dataSet.Tables["Part"].Rows[0]["PickRetry"], 3));

                        // The tables are cleared and the set disposed only inside this branch,
                        // after the last read from row 0.
                        dataSet.Tables.Clear();
                        dataSet.Dispose();
                    }
                }
            }
            // The list is only local, so clearing it here has no effect on the partData already
            // written.
            try
            {
                aArrayList.Clear();
            }
            catch
            { }
            // Runs after every slot is filled, since classification reads PackageNo from each of
            // the first PartDataCount slots.
            DataDevide();
        }

        /// <summary>
        /// Counts parts per package category and fills each category array from index 0 upward, in
        /// partData order.
        /// </summary>
        private void DataDevide()
        {        
            // All eight counters are reset, but only the ccs, scs, bga, cnn and odd counters are
            // raised below; stick, tray and pattern stay 0 here.
            Global.g_JobData.dbinfoData.ccsNo = 0;
            Global.g_JobData.dbinfoData.scsNo = 0;
            Global.g_JobData.dbinfoData.bgaNo = 0;
            Global.g_JobData.dbinfoData.cnnNo = 0;
            Global.g_JobData.dbinfoData.oddNo = 0;
			Global.g_JobData.dbinfoData.stickNo = 0;
			Global.g_JobData.dbinfoData.trayNo = 0;
			Global.g_JobData.dbinfoData.patternNo = 0;

			for (int i = 0; i < Define.PartDataCount; i++)
			{
				// Integer division keeps the digits above the fifth, e.g. PackageNo "123456" gives
				// 1 (CCS) and "612345" gives 6 (tray); results outside 1 to 6, such as 0 or 7,
				// match no case and the part is placed in no array.
				switch (Convert.ToInt32(Global.g_JobData.partData[i].PackageNo) / 100000)
				{
					// Tray
					case 6:
						{
							// Tray parts are skipped entirely and counted in no category.
							continue;
						}
					// CCS
					case 1:
						{
							// The counter is raised before the call and the setter gets counter -
							// 1, so the first CCS part lands at index 0 and the counter ends equal
							// to the number of CCS parts.
							Global.g_JobData.dbinfoData.ccsNo++;
							SetCCSData(Global.g_JobData.dbinfoData.ccsNo - 1, Global.g_JobData.partData[i]);
							break;
						}
					// SCS
					case 2:
						{
							// Same pattern as CCS: the first SCS part goes to scsData[0].
							Global.g_JobData.dbinfoData.scsNo++;
							SetSCSData(Global.g_JobData.dbinfoData.scsNo - 1, Global.g_JobData.partData[i]);
							break;
						}
					// PBGA
					case 3:
						{
							// The same counter-then-index pattern fills the BGA, CNN and ODD
							// arrays.
							Global.g_JobData.dbinfoData.bgaNo++;
							SetBGAData(Global.g_JobData.dbinfoData.bgaNo - 1, Global.g_JobData.partData[i]);
							break;
						}
					// CNN
					case 4:
						{
							Global.g_JobData.dbinfoData.cnnNo++;
							SetCNNData(Global.g_JobData.dbinfoData.cnnNo - 1, Global.g_JobData.partData[i]);
							break;
						}
					// ODD
					case 5:
						{
							Global.g_JobData.dbinfoData.oddNo++;
							SetODDData(Global.g_JobData.dbinfoData.oddNo - 1, Global.g_JobData.partData[i]);
							break;
						}
				}
			}
        }



		/// <summary>
		/// Writes one ccsData slot from a part record: identity fields first from the record, then
		/// geometry, lighting, speed and vision fields from the Pack row and feeder fields from the
		/// Part row.
		/// </summary>
		private void SetCCSData(int index, PartData APart)
		{
			// These five fields are written before the query so the slot is named even when the
			// query finds no rows.
			Global.g_JobData.ccsData[index].Index = index;
			Global.g_JobData.ccsData[index].PackageName = APart.PackageName;
			Global.g_JobData.ccsData[index].DBNo = APart.PackageNo;
			Global.g_JobData.ccsData[index].PackageType = "SMT";
			Global.g_JobData.ccsData[index].Comment = "(null)";

			DataSet aDataSet = new DataSet();

			// Runs the same lookup CreatePartData used, with the same name, package name and pack
			// type.
			aDataSet = Global.g_DB.SelectPickData(APart.PartName, APart.PackageName, APart.PackType);

			// With either table empty the method returns early and all later fields keep their
			// earlier values.
			if (aDataSet.Tables["Part"].Rows.Count == 0 || aDataSet.Tables["Pack"].Rows.Count == 0)
				return;

			// A DBNull lead type becomes "(null)", while a stored empty string is replaced by
			// "Gull" on the next line; the two cases give different results.
			Global.g_JobData.ccsData[index].LeadType = Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["LeadType"], "(null)").ToString();
		    if (Global.g_JobData.ccsData[index].LeadType == string.Empty)
			    Global.g_JobData.ccsData[index].LeadType = "Gull";
		    
		    // SizeX, SizeY and SizeZ map to length, width and height, each defaulting to 0.
		    Global.g_JobData.ccsData[index].CLength = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["SizeX"], 0));
			Global.g_JobData.ccsData[index].Width = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["SizeY"], 0));
			Global.g_JobData.ccsData[index].Height = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["SizeZ"], 0));
			Global.g_JobData.ccsData[index].NozzleID = Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["Nozzle"], "A").ToString();

			// Lead counts, lengths, widths, pitches and foot lengths are read per side (left,
			// right, top, bottom), each defaulting to 0.
			Global.g_JobData.ccsData[index].NoLeftLead = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["LeftCount"], 0));
			Global.g_JobData.ccsData[index].NoRightLead = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["RightCount"], 0));
			Global.g_JobData.ccsData[index].NoUpLead = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["TopCount"], 0));
			Global.g_JobData.ccsData[index].NoDownLead = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["BotCount"], 0));

			Global.g_JobData.ccsData[index].LLeadLeng = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["LeftLength"], 0));
			Global.g_JobData.ccsData[index].RLeadLeng = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["RightLength"], 0));
			Global.g_JobData.ccsData[index].ULeadLeng = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["TopLength"], 0));
			Global.g_JobData.ccsData[index].DLeadLeng = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["BotLength"], 0));
			Global.g_JobData.ccsData[index].LLeadWid = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["LeftWidth"], 0));
			Global.g_JobData.ccsData[index].RLeadWid = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["RightWidth"], 0));
			Global.g_JobData.ccsData[index].ULeadWid = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["TopWidth"], 0));
			Global.g_JobData.ccsData[index].DLeadWid = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["BotWidth"], 0));

			Global.g_JobData.ccsData[index].LLeadPitch = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["LeftPitch"], 0));
			Global.g_JobData.ccsData[index].RLeadPitch = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["RightPitch"], 0));
			Global.g_JobData.ccsData[index].ULeadPitch = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["TopPitch"], 0));
			Global.g_JobData.ccsData[index].DLeadPitch = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["BotPitch"], 0));
			Global.g_JobData.ccsData[index].LLeadFootLeng = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["LeftFoot"], 0));
			Global.g_JobData.ccsData[index].RLeadFootLeng = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["RightFoot"], 0));
			Global.g_JobData.ccsData[index].ULeadFootLeng = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["TopFoot"], 0));
			Global.g_JobData.ccsData[index].DLeadFootLeng = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["BotFoot"], 0));

			// Stored as the text "True" or "False"; a DBNull reads as false.
			Global.g_JobData.ccsData[index].Polarity = Convert.ToBoolean(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["Polarity"], false)).Equals(true) ? "True" : "False";
			Global.g_JobData.ccsData[index].LightDown = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["LightDown"], 0));
			Global.g_JobData.ccsData[index].LightSide = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["LightSide"], 0));
			// The speeds here default to "10" before the "%" is added, not the "50" used for
			// partData.
			Global.g_JobData.ccsData[index].XY_Speed = Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["XYSpeed"], "10").ToString() + "%";
			Global.g_JobData.ccsData[index].Z_Speed = Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["ZSpeed"], "10").ToString() + "%";
			Global.g_JobData.ccsData[index].Z_Force = 0;
			// Read without DataSetCast, so a DBNull feeder gives an empty string.
			Global.g_JobData.ccsData[index].FeederType = aDataSet.Tables["Part"].Rows[0]["Feeder"].ToString();
			// An empty or DBNull reel value gives "8mm"; any other value is copied as text.
			Global.g_JobData.ccsData[index].ReelType = (aDataSet.Tables["Part"].Rows[0]["Reel"].ToString().Equals("")) ? "8mm" : aDataSet.Tables["Part"].Rows[0]["Reel"].ToString();
			Global.g_JobData.ccsData[index].PushCount = 0;

			Global.g_JobData.ccsData[index].Image = "IMAGE";
			Global.g_JobData.ccsData[index].Training = false;
			// Camera is also read directly, so a DBNull gives an empty string.
			Global.g_JobData.ccsData[index].CameraType = aDataSet.Tables["Pack"].Rows[0]["Camera"].ToString();
			Global.g_JobData.ccsData[index].VisionOption = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["VisionOption"], 0));
			Global.g_JobData.ccsData[index].LSTolerance = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["LSTolerance"], 0));
			// Deleted and CameraBracket are fixed text, like Image and PackageType, and do not
			// come from the database.
			Global.g_JobData.ccsData[index].Deleted = "010";
			Global.g_JobData.ccsData[index].CameraBracket = "DOWN";
			// These timings default to 0 here, unlike the defaults of 10 used for the same columns
			// in partData.
			Global.g_JobData.ccsData[index].BlowTime = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["BlowTime"], 0));
			Global.g_JobData.ccsData[index].PickTime = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["PickTime"], 0));
			Global.g_JobData.ccsData[index].PlaceTime = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["PlaceTime"], 0));
			Global.g_JobData.ccsData[index].SizeTolerance = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["SizeTolerance"], 0));
			// A DBNull AutoTeach reads as false.
			Global.g_JobData.ccsData[index].AutoTeach = Convert.ToBoolean(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["AutoTeach"], false));
			// The auto-teach offsets and HoleSize default to 0 when the column is DBNull.
			Global.g_JobData.ccsData[index].AutoTeachOffsetX = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["AutoTeachOffsetX"], 0));
			Global.g_JobData.ccsData[index].AutoTeachOffsetY = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["AutoTeachOffsetY"], 0));
			Global.g_JobData.ccsData[index].HoleSize = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["HoleSize"], 0));			
		}

		/// <summary>
		/// Same mapping as SetCCSData, column for column and with the same defaults, written into
		/// scsData.
		/// </summary>
		private void SetSCSData(int index, PartData APart)
		{
			// Identity fields are set before the query, so a part with no rows still gets its name
			// and package number.
			Global.g_JobData.scsData[index].Index = index;
			Global.g_JobData.scsData[index].PackageName = APart.PackageName;
			Global.g_JobData.scsData[index].DBNo = APart.PackageNo;
			Global.g_JobData.scsData[index].PackageType = "SMT";
			Global.g_JobData.scsData[index].Comment = "(null)";

			DataSet aDataSet = new DataSet();

			// The database is queried a second time for this part with the key CreatePartData
			// used.
			aDataSet = Global.g_DB.SelectPickData(APart.PartName, APart.PackageName, APart.PackType);

			// An empty Part or Pack table ends the method, leaving every later field as it was.
			if (aDataSet.Tables["Part"].Rows.Count == 0 || aDataSet.Tables["Pack"].Rows.Count == 0)
				return;

			// DBNull gives "(null)"; an empty stored value becomes "Gull".
			Global.g_JobData.scsData[index].LeadType = Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["LeadType"], "(null)").ToString();
			if (Global.g_JobData.scsData[index].LeadType == string.Empty)
				Global.g_JobData.scsData[index].LeadType = "Gull";

			Global.g_JobData.scsData[index].CLength = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["SizeX"], 0));
			Global.g_JobData.scsData[index].Width = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["SizeY"], 0));
			Global.g_JobData.scsData[index].Height = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["SizeZ"], 0));
			Global.g_JobData.scsData[index].NozzleID = Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["Nozzle"], "A").ToString();

			Global.g_JobData.scsData[index].NoLeftLead = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["LeftCount"], 0));
			Global.g_JobData.scsData[index].NoRightLead = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["RightCount"], 0));
			Global.g_JobData.scsData[index].NoUpLead = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["TopCount"], 0));
			Global.g_JobData.scsData[index].NoDownLead = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["BotCount"], 0));

			Global.g_JobData.scsData[index].LLeadLeng = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["LeftLength"], 0));
			Global.g_JobData.scsData[index].RLeadLeng = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["RightLength"], 0));
			Global.g_JobData.scsData[index].ULeadLeng = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["TopLength"], 0));
			Global.g_JobData.scsData[index].DLeadLeng = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["BotLength"], 0));
			Global.g_JobData.scsData[index].LLeadWid = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["LeftWidth"], 0));
			Global.g_JobData.scsData[index].RLeadWid = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["RightWidth"], 0));
			Global.g_JobData.scsData[index].ULeadWid = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["TopWidth"], 0));
			Global.g_JobData.scsData[index].DLeadWid = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["BotWidth"], 0));

			Global.g_JobData.scsData[index].LLeadPitch = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["LeftPitch"], 0));
			Global.g_JobData.scsData[index].RLeadPitch = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["RightPitch"], 0));
			Global.g_JobData.scsData[index].ULeadPitch = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["TopPitch"], 0));
			Global.g_JobData.scsData[index].DLeadPitch = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["BotPitch"], 0));
			Global.g_JobData.scsData[index].LLeadFootLeng = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["LeftFoot"], 0));
			Global.g_JobData.scsData[index].RLeadFootLeng = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["RightFoot"], 0));
			Global.g_JobData.scsData[index].ULeadFootLeng = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["TopFoot"], 0));
			Global.g_JobData.scsData[index].DLeadFootLeng = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["BotFoot"], 0));

			// Polarity is written as "True" or "False" text.
			Global.g_JobData.scsData[index].Polarity = Convert.ToBoolean(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["Polarity"], false)).Equals(true) ? "True" : "False";
			Global.g_JobData.scsData[index].LightDown = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["LightDown"], 0));
			Global.g_JobData.scsData[index].LightSide = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["LightSide"], 0));
			Global.g_JobData.scsData[index].XY_Speed = Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["XYSpeed"], "10").ToString() + "%";
			Global.g_JobData.scsData[index].Z_Speed = Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["ZSpeed"], "10").ToString() + "%";
			Global.g_JobData.scsData[index].Z_Force = 0;
			Global.g_JobData.scsData[index].FeederType = aDataSet.Tables["Part"].Rows[0]["Feeder"].ToString();
			// An empty reel value falls back to "8mm".
			Global.g_JobData.scsData[index].ReelType = (aDataSet.Tables["Part"].Rows[0]["Reel"].ToString().Equals("")) ? "8mm" : aDataSet.Tables["Part"].Rows[0]["Reel"].ToString();
			Global.g_JobData.scsData[index].PushCount = 0;

			Global.g_JobData.scsData[index].Image = "IMAGE";
			Global.g_JobData.scsData[index].Training = false;
			Global.g_JobData.scsData[index].CameraType = aDataSet.Tables["Pack"].Rows[0]["Camera"].ToString();
			Global.g_JobData.scsData[index].VisionOption = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["VisionOption"], 0));
			Global.g_JobData.scsData[index].LSTolerance = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["LSTolerance"], 0));
			Global.g_JobData.scsData[index].Deleted = "010";
			Global.g_JobData.scsData[index].CameraBracket = "DOWN";
			Global.g_JobData.scsData[index].BlowTime = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["BlowTime"], 0));
			Global.g_JobData.scsData[index].PickTime = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["PickTime"], 0));
			Global.g_JobData.scsData[index].PlaceTime = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["PlaceTime"], 0));
			// SizeTolerance defaults to 0, like the other vision settings.
			Global.g_JobData.scsData[index].SizeTolerance = Convert.ToInt32(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["SizeTolerance"], 0));
			// A DBNull AutoTeach reads as false, the same as CCS.
			Global.g_JobData.scsData[index].AutoTeach = Convert.ToBoolean(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["AutoTeach"], false));
			Global.g_JobData.scsData[index].AutoTeachOffsetX = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["AutoTeachOffsetX"], 0));
			Global.g_JobData.scsData[index].AutoTeachOffsetY = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["AutoTeachOffsetY"], 0));
			// HoleSize is the last field written; it defaults to 0.
			Global.g_JobData.scsData[index].HoleSize = Convert.ToSingle(Global.g_DB.DataSetCast(aDataSet.Tables["Pack"].Rows[0]["HoleSize"], 0));			
		}
        #endregion
    }
}
