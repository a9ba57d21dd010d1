/*
 * Writes the current placement job to Clm.clm under Main.CaldetorPath as a "$CLIMBER" header
 * followed by tagged sections, each bracketed by @START.../@END... lines. The ClimberJobWrite
 * constructor first resets the shared Global.g_ClmJobData through ClimberDataClear.ClearJobData.
 * ClimberWrite then opens the file, runs every section writer in a fixed order on the shared
 * m_Writer field, and closes it. Section contents come from Global.g_JobData; the nozzle, feeder,
 * tray and sequence sections are written empty.
 */
using System;
using System.IO;
using System.Text;

namespace NorteVel
{
	class ClimberDataClear
	{
		public ClimberDataClear()
		{

		}

		~ClimberDataClear() { }
		/// <summary>
		/// Sets version 5 and writer type 1, the same literals WriteVersion and WriteWriter emit,
		/// then empties every list of the climber record.
		/// </summary>
		public static void ClearJobData()
		{
			Global.g_ClmJobData.m_Version.versionNo = 5;
			Global.g_ClmJobData.m_Writer.writeType = 1;

			Global.g_ClmJobData.arMachine.Clear();
			Global.g_ClmJobData.arBoard.Clear();
			Global.g_ClmJobData.arArray.Clear();
			Global.g_ClmJobData.arFid.Clear();
			Global.g_ClmJobData.arComp.Clear();
			Global.g_ClmJobData.arLocation.Clear();
			Global.g_ClmJobData.arNoz.Clear();
			Global.g_ClmJobData.arFeed.Clear();
			Global.g_ClmJobData.arTF.Clear();
			Global.g_ClmJobData.arSeq.Clear();

		}
	}

	class ClimberJobWrite
	{
		/// <summary>
		/// Null until ClimberWrite opens it, so the section methods work only when called from
		/// ClimberWrite.
		/// </summary>
		StreamWriter m_Writer = null;
		public ClimberJobWrite()
		{
			ClimberDataClear.ClearJobData();
		}
		public void ClimberWrite()
		{
			// Passing false for append truncates any existing Clm.clm; text is encoded with
			// Encoding.Default.
			m_Writer = new StreamWriter(Main.CaldetorPath + "\\Clm.clm", false, Encoding.Default);

			m_Writer.WriteLine("$CLIMBER");

			// The order of these calls is the order of the sections in the file.
			WriteVersion();
			WriteWriter();
			WriteMachine();
			WriteBoard();
			WriteArray();
			WriteFiducial();
			WriteComponent();
			WriteLocation();
			WriteNozzle();
			WriteFeeder();
			WriteTray();
			WriteSequence();

			m_Writer.Close();
			m_Writer.Dispose();
		}

		~ClimberJobWrite() { }
		void WriteVersion()
		{
			m_Writer.WriteLine("@STARTVERSION");
			m_Writer.WriteLine("5");
			m_Writer.WriteLine("@ENDVERSION");
		}

		void WriteWriter()
		{
			m_Writer.WriteLine("@STARTWRITER");
			m_Writer.WriteLine("1");
			m_Writer.WriteLine("@ENDWRITER");
		}

		void WriteMachine()
		{
			m_Writer.WriteLine("@STARTMACHINE");
			m_Writer.WriteLine("1 \"{0}\"", "MS.M1");
			m_Writer.WriteLine("@ENDMACHINE");
		}

		void WriteBoard()
		{
			m_Writer.WriteLine("@STARTBOARD");

			// Board row: id 1, name "PCB", 1, block-run mode, then origin X/Y, width, length and
			// maximum part height at three decimals.
			m_Writer.Write("{0} \"{1}\" {2} {3} ", 1, "PCB", 1, Global.g_JobData.pcbData.BlkRun);
			m_Writer.Write("{0:F3} {1:F3} ", Global.g_JobData.pcbData.PCBOrg.x, Global.g_JobData.pcbData.PCBOrg.y);
			m_Writer.WriteLine("{0:F3} {1:F3} {2:F3}", Global.g_JobData.pcbData.Width, Global.g_JobData.pcbData.Length, Global.g_JobData.pcbData.MaxPartHeight);

			m_Writer.WriteLine("@ENDBOARD");
		}

		void WriteArray()
		{
			m_Writer.WriteLine("@STARTARRAY");

			// One row per block, numbered from 1; BlkInfo must hold at least options.BlockNo
			// entries.
			for(int i = 0; i < Global.g_JobData.options.BlockNo; i++)
			{
				m_Writer.WriteLine("{0} {1} {2:F3} {3:F3} {4:F3}", 1, i + 1, Global.g_JobData.pcbData.BlkInfo[i].Org.x, Global.g_JobData.pcbData.BlkInfo[i].Org.y, Global.g_JobData.pcbData.BlkInfo[i].Org.r);
			}

			m_Writer.WriteLine("@ENDARRAY");
		}

		void WriteFiducial()
		{
			// Maps pcbData.OffsetUse 1 to 0 and 2 to 1; any other value leaves 0.
			int OffsetUse = 0;

			if(Global.g_JobData.pcbData.OffsetUse == 1)
			{
				OffsetUse = 0;
			}
			else if(Global.g_JobData.pcbData.OffsetUse == 2)
			{
				OffsetUse = 1;
			}

			m_Writer.WriteLine("@STARTFIDUCIAL");
			
			// Writes rows from MarkInfo[0] and MarkInfo[1], or nothing when OffsetUse is 0 because
			// the loop breaks at once.
			for(int i = 0; i < 2; i++)
			{
				if(Global.g_JobData.pcbData.OffsetUse == 0)
				{
					break;
				}

				float MarkD1	= 0.0f;
				float MarkD2	= 0.0f;

				// D1 and D2 are taken before the MarkNo test, so if no mark matches, the last
				// entry checked supplies them, and with MarkNo 0 they stay 0.
				for(int j = 0; j < Global.g_JobData.options.MarkNo; j++)
				{
					MarkData md = Global.g_JobData.markData[j];
					MarkD1 = md.D1;
					MarkD2 = md.D2;
					if(md.MarkNo == Global.g_JobData.pcbData.MarkInfo[i].MarkNo)
					{
						break;
					}
				}

				m_Writer.Write("{0} {1} {2} ", 1, i + 1, OffsetUse);
				m_Writer.Write("{0:F3} {1:F3} ", Global.g_JobData.pcbData.MarkInfo[i].offset.x, Global.g_JobData.pcbData.MarkInfo[i].offset.y);
				// Diameters use default float formatting rather than F3, followed by an empty
				// quoted name.
				m_Writer.WriteLine("{0} {1} \"{2}\"", MarkD1, MarkD2, string.Empty);				
			}

			m_Writer.WriteLine("@ENDFIDUCIAL");
		}

		void WriteComponent()
		{
			// Keeps each component name once: if picks 1 and 4 share a name, only pick 1's data is
			// written.
			System.Collections.ArrayList CompName = new System.Collections.ArrayList();

			m_Writer.WriteLine("@STARTCOMPONENT"); 
			for(int i = 0; i < Global.g_JobData.options.PickNo; i++)
			{
				PickData pd = Global.g_JobData.pickData[i];
				if(!CompName.Contains(pd.Name))
				{
					CompName.Add(pd.Name);
					// The nozzle is written 1-based, tray use as 1 or 0, and the feeder type after
					// conversion.
					m_Writer.Write("\"{0}\" \"{1}\" {2} {3} {4} ", pd.Name, pd.PackageName, pd.NozzleID + 1, pd.TrayUse ? 1 : 0, CaldetorConvertFeederType(pd.Type));  
					// Speeds are divided by 10, so 500 is written as 50.
					m_Writer.Write("{0} {1} {2} {3} {4} ", pd.ReelType, 0, 2, pd.XYSpeed / 10, pd.ZSpeed / 10);
					m_Writer.Write("{0} {1} {2} {3} {4} ", pd.RSpeed / 10, 0, 1, 1, pd.Use);
					m_Writer.Write("{0} {1} {2} {3:F3} {4:F3} ", 0, 0, 1, pd.CompLength, pd.CompWidth);
					// Place time and blow time are written as one summed value.
					m_Writer.WriteLine("{0:F3} {1:F3} {2} {3}", pd.CompHeight, pd.Pos.r, pd.PickTime, pd.PlaceTime + pd.BlowTime);
				}
			}
			CompName.Clear();
			m_Writer.WriteLine("@ENDCOMPONENT");
		}

		void WriteLocation()
		{
			int Ref = 0;

			m_Writer.WriteLine("@STARTLOCATION");

			// In block-run mode 2, if every place row has Block 0, the rows are treated as
			// block-relative and copied into each block; otherwise they are written as they stand.
			if(Global.g_JobData.pcbData.BlkRun == 2)
			{
				bool BlkCheck = false;
				for(int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
				{
					if(Global.g_JobData.placeData[i].Block != 0)
					{
						BlkCheck = true;
						break;
					}
				}

				if(BlkCheck == false)
				{
					for(int j = 0; j < Global.g_JobData.options.BlockNo; j++)
					{
						for(int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
						{
							PlaceData pd = Global.g_JobData.placeData[i];
							// Rotates the point by the negated block angle, then adds the block
							// origin. With origin (100,50) and r=90, point (10,0) gives X=100 and
							// Y=40.
							float blkNo = (float)(-Global.g_JobData.pcbData.BlkInfo[j].Org.r * (Math.PI / 180.0));
							float X = 0.0f;
							float Y = 0.0f;
							X = Global.g_JobData.pcbData.BlkInfo[j].Org.x + (float)(Math.Cos(blkNo) * pd.Pos.Org.x - Math.Sin(blkNo) * pd.Pos.Org.y);
							Y = Global.g_JobData.pcbData.BlkInfo[j].Org.y + (float)(Math.Sin(blkNo) * pd.Pos.Org.x + Math.Cos(blkNo) * pd.Pos.Org.y);

							// LocID gets a 1-based block suffix such as "R1_2", and Ref numbers
							// rows consecutively across all blocks.
							m_Writer.Write("{0} {1} \"{2}\" \"{3}\" {4:F3} ", 1, Ref + 1, pd.LocID + "_" + (j+1).ToString(), pd.Name, X);
							m_Writer.WriteLine("{0:F3} {1:F3} {2} {3} {4}", Y, pd.Pos.Org.r + Global.g_JobData.pcbData.BlkInfo[j].Org.r, j + 1, pd.Pos.exe, 0);

							Ref++;
						}
					}
				}
				else
				{
					for(int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
					{
						PlaceData pd = Global.g_JobData.placeData[i];
						
						m_Writer.Write("{0} {1} \"{2}\" \"{3}\" {4:F3} ", 1, i + 1, pd.LocID, pd.Name, pd.Pos.Org.x);
						m_Writer.WriteLine("{0:F3} {1:F3} {2} {3} {4}", pd.Pos.Org.y, pd.Pos.Org.r, pd.Block + 1, pd.Pos.exe, 0);
					}
				}
			}
			else
			{
				// In other modes only rows with Block 0 are written, renumbered without gaps
				// through Ref.
				for(int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
				{
					PlaceData pd = Global.g_JobData.placeData[i];
					if(pd.Block == 0)
					{
						m_Writer.Write("{0} {1} \"{2}\" \"{3}\" {4:F3} ", 1, Ref + 1, pd.LocID, pd.Name, pd.Pos.Org.x);
						m_Writer.WriteLine("{0:F3} {1:F3} {2} {3} {4}", pd.Pos.Org.y, pd.Pos.Org.r, pd.Block + 1, pd.Pos.exe, 0);
						Ref++;
					}
				}
			}

			m_Writer.WriteLine("@ENDLOCATION");
		}

		void WriteNozzle()
		{
			m_Writer.WriteLine("@STARTNOZZLEARG");
			m_Writer.WriteLine("@ENDNOZZLEARG");
		}

		void WriteFeeder()
		{
			m_Writer.WriteLine("@STARTFEEDERARG");
			m_Writer.WriteLine("@ENDFEEDERARG");
		}

		void WriteTray()
		{
			m_Writer.WriteLine("@STARTTRAYFEEDER");
			m_Writer.WriteLine("@ENDTRAYFEEDER");
		}

		void WriteSequence()
		{
			m_Writer.WriteLine("@STARTSEQUENCE");
			m_Writer.WriteLine("@ENDSEQUENCE");
		}

		/// <summary>
		/// Types 0–6 become 1–7, 12 and 13 become 8 and 9, 7–9 become 10–12, 11 becomes 13, 14–17
		/// are unchanged, and 10 or any other value becomes 0.
		/// </summary>
		int CaldetorConvertFeederType(int nType)
		{
			int nVal = 0;
			if (nType == 0)
			{
				nVal = 1;
			}
			else if (nType == 1)
			{
				nVal = 2;
			}
			else if (nType == 2)
			{
				nVal = 3;
			}
			else if (nType == 3)
			{
				nVal = 4;
			}
			else if (nType == 4)
			{
				nVal = 5;
			}
			else if (nType == 5)
			{
				nVal = 6;
			}
			else if (nType == 6)
			{
				nVal = 7;
			}
			else if (nType == 12)
			{
				nVal = 8;
			}
			else if (nType == 13)
			{
				nVal = 9;
			}
			else if (nType == 7)
			{
				nVal = 10;
			}
			else if (nType == 8)
			{
				nVal = 11;
			}
			else if (nType == 9)
			{
				nVal = 12;
			}
			else if (nType == 11)
			{
				nVal = 13;
			}
			else if (nType == 14)
			{
				nVal = 14;
			}
			else if (nType == 15)
			{
				nVal = 15;
			}
			else if (nType == 16)
			{
				nVal = 16; 
			}
			else if (nType == 17)
			{
				nVal = 17;
			}
			else
				nVal = 0;


			return nVal;
		}
	}
}
