/*
 * Turns package dimensions into screen polygons for a square preview picture of 272 by 272 units.
 * The data classes hold the dimensions of a leaded package, a ball grid package or an
 * irregular-lead package. CDrawLead and CDrawBGA first pick one scale ratio that fits the package
 * into the picture and compute a centered body rectangle. They then append one four-corner polygon
 * per lead, foot or ball to the static lists in CDrawData, which are shared by every caller. Every
 * polygon lists its corners clockwise from the top-left, with Y growing downward.
 */
using System;
using System.Drawing;
using System.Collections;
using Infragistics.Win.UltraWinTabControl;
using System.Windows.Forms;

namespace DeviceDll
{
    /// <summary>
    /// Shared drawing state. Each list holds PointF[4] polygons, and the draw methods only append
    /// to these lists, so ClearDrawArray must run before a redraw or old shapes remain alongside
    /// new ones.
    /// </summary>
    class CDrawData
    {
        /// <summary>
        /// Lead rectangles per side go in the first four lists, their foot rectangles in the
        /// matching *Foot lists, and ball bounding squares in g_ArBall.
        /// </summary>
        public static ArrayList g_ArLeft = new ArrayList();
        public static ArrayList g_ArRight = new ArrayList();
        public static ArrayList g_ArTop = new ArrayList();
        public static ArrayList g_ArBot = new ArrayList();
        public static ArrayList g_ArLeftFoot = new ArrayList();
        public static ArrayList g_ArRightFoot = new ArrayList();
        public static ArrayList g_ArTopFoot = new ArrayList();
        public static ArrayList g_ArBotFoot = new ArrayList();
        public static ArrayList g_ArBall = new ArrayList();
        /// <summary>
        /// Picture units per package unit, set by the last DrawLeadData or DrawBGAData call and
        /// read by every coordinate they compute.
        /// </summary>
        public static float g_Ratio = 0;
        /// <summary>
        /// Target picture size; both ratio and centering are computed against these values.
        /// </summary>
        public static int g_PicSizeX = 272;
        public static int g_PicSizeY = 272;
        /// <summary>
        /// Resets the ratio and empties all nine shared lists, whichever package type filled them.
        /// </summary>
        public static void ClearDrawArray()
        {
            g_Ratio = 0;
            g_ArLeft.Clear();
            g_ArRight.Clear();
            g_ArTop.Clear();
            g_ArBot.Clear();
            g_ArLeftFoot.Clear();
            g_ArRightFoot.Clear();
            g_ArTopFoot.Clear();
            g_ArBotFoot.Clear();
            g_ArBall.Clear();
        }
    }//CDrawData

    /// <summary>
    /// Ball grid package parameters read by CDrawBGA; it writes the computed body rectangle back
    /// into BodyFolygon.
    /// </summary>
    public class BGADrawData
    {
        public float SizeX;
        public float SizeY;
        public float Height;
        public int XCount;
        public int YCount;
        public float XPitch;
        public float YPitch;
        public float Diameter;
        /// <summary>
        /// Row pattern used when bMissBall is set: rows are separated by '\n', and each '1'
        /// character marks a ball present at that column.
        /// </summary>
        public string MBallInfo;
        /// <summary>
        /// Chooses the pattern-driven layout from MBallInfo instead of the full XCount by YCount
        /// grid.
        /// </summary>
        public bool bMissBall;
        /// <summary>
        /// The values "Checker BGA" and "Reverse Checker BGA" thin the full grid to alternate
        /// cells; any other value keeps every cell.
        /// </summary>
        public string subGroup;


        /// <summary>
        /// Body rectangle in picture coordinates, filled in by the draw methods rather than by the
        /// caller.
        /// </summary>
        private PointF[] m_BodyFolygon;

        public PointF[] BodyFolygon
        {
            get { return m_BodyFolygon; }
            set { m_BodyFolygon = value; }
        }

        /// <summary>
        /// Besides zeroing this instance, this also empties the shared CDrawData lists, so clearing
        /// any one data object discards shapes drawn for every other one.
        /// </summary>
        public void ClearBGADrawData()
        {
            SizeX = 0f;
            SizeY = 0f;
            Height = 0f;
            XCount = 0;
            YCount = 0;
            XPitch = 0f;
            YPitch = 0f;
            Diameter = 0f;
            MBallInfo = string.Empty;
            bMissBall = false;
            subGroup = string.Empty;

            // Setting the body to null means it must be redrawn before any lead or ball positions
            // can be taken from it.
            BodyFolygon = null;
            CDrawData.ClearDrawArray();
        }
    }//BGADrawData

    /// <summary>
    /// Leaded package parameters for up to four sides; each side has a lead count, length, width,
    /// pitch and foot length.
    /// </summary>
    public class LeadDrawData
    {
        public float SizeX;
        public float SizeY;
        public float Height;
        public int LeftCount;
        public int RightCount;
        public int TopCount;
        public int BotCount;
        public float LeftLen;
        public float RightLen;
        public float TopLen;
        public float BotLen;
        public float LeftWid;
        public float RightWid;
        public float TopWid;
        public float BotWid;
        public float LeftPit;
        public float RightPit;
        public float TopPit;
        public float BotPit;
        public float LeftFoot;
        public float RightFoot;
        public float TopFoot;
        public float BotFoot;
        /// <summary>
        /// "Gull" or an empty string places leads outside the body; any other value, null included,
        /// places them inside the body edge.
        /// </summary>
        public string LeadType;


        private PointF[] m_BodyFolygon;

        public PointF[] BodyFolygon
        {
            get { return m_BodyFolygon; }
            set { m_BodyFolygon = value; }
        }

        /// <summary>
        /// Also empties the shared CDrawData lists, like the other clear methods.
        /// </summary>
        public void ClearLeadDrawData()
        {
            SizeX = 0f;
            SizeY = 0f;
            Height = 0f;
            LeftCount = 0;
            RightCount = 0;
            TopCount = 0;
            BotCount = 0;
            LeftLen = 0f;
            RightLen = 0f;
            TopLen = 0f;
            BotLen = 0f;
            LeftWid = 0f;
            RightWid = 0f;
            TopWid = 0f;
            BotWid = 0f;
            LeftPit = 0f;
            RightPit = 0f;
            TopPit = 0f;
            BotPit = 0f;
            LeftFoot = 0f;
            RightFoot = 0f;
            TopFoot = 0f;
            BotFoot = 0f;
            LeadType = string.Empty;

            m_BodyFolygon = null;
            CDrawData.ClearDrawArray();
        }
    }//LeadDrawData

    /// <summary>
    /// Per-side groups of irregular leads plus the body size; it follows the same clearing pattern
    /// as the other data classes.
    /// </summary>
    class OddDrawData
    {
        public ODD_Data LOdd = new ODD_Data();
        public ODD_Data ROdd = new ODD_Data();
        public ODD_Data TOdd = new ODD_Data(); 
        public ODD_Data BOdd = new ODD_Data();
        public float SizeX;
        public float SizeY;
        private PointF[] m_BodyFolygon;
        public string leadType = string.Empty; 

        /// <summary>
        /// Construction calls ClearOddDrawData, so creating an instance already empties the shared
        /// CDrawData lists.
        /// </summary>
        public OddDrawData()
        {
            ClearOddDrawData();
        }

        public PointF[] BodyFolygon
        {
            get { return m_BodyFolygon; }
            set { m_BodyFolygon = value; }
        }

        public void ClearOddDrawData()
        {
            LOdd.ClearODDGroupData();
            ROdd.ClearODDGroupData();
            TOdd.ClearODDGroupData();
            BOdd.ClearODDGroupData();
            SizeX = 0f;
            SizeY = 0f;
            m_BodyFolygon = null;
            leadType = string.Empty; 
            CDrawData.ClearDrawArray();
        }
    }//OddDrawData

    /// <summary>
    /// Up to four lead groups on one side, each with its own count, length, width, pitch and foot,
    /// plus the gaps between consecutive groups.
    /// </summary>
    class ODD_Data
    {
        public int groupCount;

        public int count1;
        public float length1, width1, pitch1, foot1;

        public int count2;
        public float length2, width2, pitch2, foot2;

        public int count3;
        public float length3, width3, pitch3, foot3;

        public int count4;
        public float length4, width4, pitch4, foot4; 

        /// <summary>
        /// The pitchN_M fields give the distance between group N and group M, separate from each
        /// group's own pitch.
        /// </summary>
        public float pitch1_2;
        public float pitch2_3;
        public float pitch3_4;

        /// <summary>
        /// Returns every group to zero counts and sizes.
        /// </summary>
        public void ClearODDGroupData()
        {
            groupCount =0;
            count1 = 0;
            length1 = 0f;
            width1 = 0f;
            pitch1 = 0f;
            foot1 = 0f;

            count2 = 0;
            length2 = 0f;
            width2 = 0f;
            pitch2 = 0f;
            foot2 = 0f;

            count3 = 0;
            length3 = 0f;
            width3 = 0f;
            pitch3 = 0f;
            foot3 = 0f;

            count4 = 0;
            length4 = 0f;
            width4 = 0f;
            pitch4 = 0f;
            foot4 = 0f;

            pitch1_2 = 0f;
            pitch2_3 = 0f;
            pitch3_4 = 0f;
        } 


    }//ODD_Data

    /// <summary>
    /// Builds lead and foot polygons for a leaded package. DrawLeadData must be called first,
    /// because it sets the ratio and the body that each side method reads.
    /// </summary>
    class CDrawLead
    {
        /// <summary>
        /// Public entry point; it appends to the shared lists without clearing them first.
        /// </summary>
        public void DrawLeadData(LeadDrawData leadInfo)
        {
            float BodyX = leadInfo.SizeX;
            float BodyY = leadInfo.SizeY;
            float LeftLen = 0, RightLen = 0, TopLen = 0, BotLen = 0;

            // Only outward leads add to the fitted extent, and only on sides that have leads;
            // inward leads lie within the body, so the body alone sets the scale.
            if (leadInfo.LeadType == "Gull" || leadInfo.LeadType == string.Empty)
            {
                if (leadInfo.LeftCount != 0) LeftLen = leadInfo.LeftLen;
                if (leadInfo.RightCount != 0) RightLen = leadInfo.RightLen;
                if (leadInfo.TopCount != 0) TopLen = leadInfo.TopLen;
                if (leadInfo.BotCount != 0) BotLen = leadInfo.BotLen;
            }

            // Each axis reserves room for its longer lead on both sides, so the body stays
            // centered. Example: SizeX 10, LeftLen 2, RightLen 3, SizeY 8, no top or bottom leads
            // gives 272/16 = 17 and 272/8 = 34.
            float SideLen = LeftLen > RightLen ? LeftLen : RightLen;
            float VerLen = TopLen > BotLen ? TopLen : BotLen;
            float tempRatio1 = CDrawData.g_PicSizeX / (BodyX + 2 * SideLen);
            float tempRatio2 = CDrawData.g_PicSizeY / (BodyY + 2 * VerLen);

            // The smaller ratio, 17 in the example, is kept so both axes fit. A zero extent
            // divides a float by zero, which gives Infinity rather than throwing.
            CDrawData.g_Ratio = tempRatio1 > tempRatio2 ? tempRatio2 : tempRatio1;

            // The body must come first, since every side method positions its leads from
            // BodyFolygon corners.
            DrawLeadBody(leadInfo);
            DrawLeadLeft(leadInfo);
            DrawLeadRight(leadInfo);
            DrawLeadTop(leadInfo);
            DrawLeadBottom(leadInfo);
        }//DrawLeadData

        private void DrawLeadBody(LeadDrawData leadInfo)
        {
            PointF[] bodyFld = new PointF[4];
            // Centers the body: with ratio 17 and a 10 by 8 body, the left edge is (272 - 170) / 2
            // = 51 and the top edge is (272 - 136) / 2 = 68.
            float tempLeft = ((CDrawData.g_PicSizeX - leadInfo.SizeX * CDrawData.g_Ratio) / 2);
            float tempTop = ((CDrawData.g_PicSizeY - leadInfo.SizeY * CDrawData.g_Ratio) / 2);
            bodyFld[0].X = tempLeft;
            bodyFld[0].Y = tempTop;
            bodyFld[1].X = tempLeft + (leadInfo.SizeX * CDrawData.g_Ratio);
            bodyFld[1].Y = tempTop;
            bodyFld[2].X = bodyFld[1].X;
            bodyFld[2].Y = bodyFld[1].Y + leadInfo.SizeY * CDrawData.g_Ratio;
            bodyFld[3].X = tempLeft;
            bodyFld[3].Y = bodyFld[2].Y;
            leadInfo.BodyFolygon = bodyFld;
        }//DrawBody
        private void DrawLeadLeft(LeadDrawData leadInfo)
        {
            // Centers the column of leads vertically over a span of pitch times (count - 1) plus
            // one width. Example: 3 leads, pitch 1, width 0.5, ratio 17 give a span of 42.5, a
            // first top at 114.75, then 131.75 and 148.75.
            float tempTop = (CDrawData.g_PicSizeY - ((leadInfo.LeftPit * CDrawData.g_Ratio * (leadInfo.LeftCount - 1)) + leadInfo.LeftWid * CDrawData.g_Ratio)) / 2;
            for (int i = 0; i < leadInfo.LeftCount; i++)
            {               
                PointF[] leftLead = new PointF[4];
                PointF[] leftFoot = new PointF[4];
                // Outward lead: it runs leftward from the body's left edge by LeftLen.
                if (leadInfo.LeadType == "Gull" || leadInfo.LeadType == string.Empty)
                {
                    leftLead[0].X = leadInfo.BodyFolygon[0].X - leadInfo.LeftLen * CDrawData.g_Ratio;
                    leftLead[0].Y = tempTop;
                    leftLead[1].X = leadInfo.BodyFolygon[0].X;
                    leftLead[1].Y = tempTop;
                    leftLead[2].X = leftLead[1].X;
                    leftLead[2].Y = tempTop + leadInfo.LeftWid * CDrawData.g_Ratio;
                    leftLead[3].X = leftLead[0].X;
                    leftLead[3].Y = leftLead[2].Y;

                    // The foot is the outer end of the lead, LeftFoot long, measured inward from
                    // the tip.
                    leftFoot[0] = leftLead[0];
                    leftFoot[1].X = leftLead[0].X + leadInfo.LeftFoot * CDrawData.g_Ratio;
                    leftFoot[1].Y = leftLead[0].Y;
                    leftFoot[2].X = leftFoot[1].X;
                    leftFoot[2].Y = leftLead[2].Y;
                    leftFoot[3] = leftLead[3];
                }
                else
                {
                    // Inward lead: it runs rightward from the body's left edge into the body.
                    leftLead[0].X = leadInfo.BodyFolygon[0].X;
                    leftLead[0].Y = tempTop;
                    leftLead[1].X = leftLead[0].X + leadInfo.LeftLen * CDrawData.g_Ratio;
                    leftLead[1].Y = tempTop;
                    leftLead[2].X = leftLead[1].X;
                    leftLead[2].Y = tempTop + leadInfo.LeftWid * CDrawData.g_Ratio;
                    leftLead[3].X = leftLead[0].X;
                    leftLead[3].Y = leftLead[2].Y;

                    // Here the foot sits at the inner end of the lead, the end farthest from the
                    // body edge.
                    leftFoot[0].X = leftLead[1].X - leadInfo.LeftFoot * CDrawData.g_Ratio;
                    leftFoot[0].Y = leftLead[1].Y;
                    leftFoot[1] = leftLead[1];
                    leftFoot[2] = leftLead[2];
                    leftFoot[3].X = leftFoot[0].X;
                    leftFoot[3].Y = leftLead[2].Y;
                }

                CDrawData.g_ArLeft.Add(leftLead);
                CDrawData.g_ArLeftFoot.Add(leftFoot);
                // Steps by one pitch; the start value is unused when the count is zero, because
                // the loop does not run.
                tempTop += leadInfo.LeftPit * CDrawData.g_Ratio;
            }//for
        }//DrawLeft
        private void DrawLeadRight(LeadDrawData leadInfo)
        {
            float ratio = CDrawData.g_Ratio;
            int nRightCount = leadInfo.RightCount;
            // Same vertical centering as the left side, using the right side's own pitch, width
            // and count.
            float tempTop = (CDrawData.g_PicSizeY - ((leadInfo.RightPit * ratio * (nRightCount - 1)) + leadInfo.RightWid * ratio)) / 2;

            for (int i = 0; i < nRightCount; i++)
            {
                PointF[] rightLead = new PointF[4];
                PointF[] rightFoot = new PointF[4];
                if (leadInfo.LeadType == "Gull" || leadInfo.LeadType == string.Empty)
                {
                    // Outward lead from the body's right edge; its foot is the outer
                    // LeftFoot-style strip at the far right end.
                    rightLead[0].X = leadInfo.BodyFolygon[1].X;
                    rightLead[0].Y = tempTop;
                    rightLead[1].X = leadInfo.BodyFolygon[1].X + leadInfo.RightLen * ratio;
                    rightLead[1].Y = tempTop;
                    rightLead[2].X = rightLead[1].X;
                    rightLead[2].Y = tempTop + leadInfo.RightWid * ratio;
                    rightLead[3].X = rightLead[0].X;
                    rightLead[3].Y = rightLead[2].Y;
                    rightFoot[0].X = rightLead[1].X - leadInfo.RightFoot * ratio;
                    rightFoot[0].Y = rightLead[1].Y;
                    rightFoot[1] = rightLead[1];
                    rightFoot[2] = rightLead[2];
                    rightFoot[3].X = rightFoot[0].X;
                    rightFoot[3].Y = rightLead[2].Y;
                }
                else
                {
                    // Inward lead ending at the right edge; corners are assigned out of order but
                    // still run clockwise from the top-left.
                    rightLead[1].X = leadInfo.BodyFolygon[1].X;
                    rightLead[1].Y = tempTop;
                    rightLead[2].X = leadInfo.BodyFolygon[1].X;
                    rightLead[2].Y = tempTop + leadInfo.RightWid * ratio;
                    rightLead[3].X = leadInfo.BodyFolygon[1].X - leadInfo.RightLen * ratio;
                    rightLead[3].Y = tempTop + leadInfo.RightWid * ratio;
                    rightLead[0].X = leadInfo.BodyFolygon[1].X - leadInfo.RightLen * ratio;
                    rightLead[0].Y = tempTop;
                    // The foot is the leftmost, innermost strip of the inward lead.
                    rightFoot[0] = rightLead[0];
                    rightFoot[3] = rightLead[3];
                    rightFoot[1].X = rightLead[0].X + leadInfo.RightFoot * ratio;
                    rightFoot[1].Y = rightLead[0].Y;
                    rightFoot[2].X = rightLead[0].X + leadInfo.RightFoot * ratio;
                    rightFoot[2].Y = rightLead[3].Y;
                }
                CDrawData.g_ArRight.Add(rightLead);
                CDrawData.g_ArRightFoot.Add(rightFoot);
                tempTop += leadInfo.RightPit * ratio;
            }//for
        }//DrawRight
        private void DrawLeadTop(LeadDrawData leadInfo)
        {
            float ratio = CDrawData.g_Ratio;
            int nTopCount = leadInfo.TopCount;
            // Centers the row of top leads horizontally by the same span rule as the side columns.
            float TempLeft = (CDrawData.g_PicSizeX - ((leadInfo.TopPit * ratio * (nTopCount - 1)) + leadInfo.TopWid * ratio)) / 2;

            for (int i = 0; i < nTopCount; i++)
            {
                PointF[] topLead = new PointF[4];
                PointF[] topFoot = new PointF[4];
                if (leadInfo.LeadType == "Gull" || leadInfo.LeadType == "")
                {
                    topLead[0].X = TempLeft;
                    // Outward lead rising above the body's top edge by TopLen.
                    topLead[0].Y = leadInfo.BodyFolygon[0].Y - leadInfo.TopLen * ratio;
                    topLead[1].X = TempLeft + leadInfo.TopWid * ratio;
                    topLead[1].Y = leadInfo.BodyFolygon[0].Y - leadInfo.TopLen * ratio;
                    topLead[2].X = TempLeft + leadInfo.TopWid * ratio;
                    topLead[2].Y = leadInfo.BodyFolygon[0].Y;
                    topLead[3].X = TempLeft;
                    topLead[3].Y = leadInfo.BodyFolygon[0].Y;

                    // The foot is the top strip of the lead, TopFoot tall, measured down from the
                    // tip.
                    topFoot[0] = topLead[0];
                    topFoot[1] = topLead[1];
                    topFoot[2].X = topLead[1].X;
                    topFoot[2].Y = topLead[1].Y + leadInfo.TopFoot * ratio;
                    topFoot[3].X = topLead[0].X;
                    topFoot[3].Y = topLead[1].Y + leadInfo.TopFoot * ratio;
                }
                else
                {
                    // Inward lead hanging down from the top edge into the body.
                    topLead[0].X = TempLeft;
                    topLead[0].Y = leadInfo.BodyFolygon[0].Y;
                    topLead[1].X = TempLeft + leadInfo.TopWid * ratio;
                    topLead[1].Y = leadInfo.BodyFolygon[0].Y;
                    topLead[2].X = TempLeft + leadInfo.TopWid * ratio;
                    topLead[2].Y = leadInfo.BodyFolygon[0].Y + leadInfo.TopLen * ratio;
                    topLead[3].X = TempLeft;
                    topLead[3].Y = leadInfo.BodyFolygon[0].Y + leadInfo.TopLen * ratio;

                    // The foot is the bottom, innermost strip of the inward lead.
                    topFoot[2] = topLead[2];
                    topFoot[3] = topLead[3];
                    topFoot[0].X = TempLeft;
                    topFoot[0].Y = topLead[3].Y - leadInfo.TopFoot * ratio;
                    topFoot[1].X = topLead[2].X;
                    topFoot[1].Y = topLead[3].Y - leadInfo.TopFoot * ratio;
                }

                CDrawData.g_ArTop.Add(topLead);
                CDrawData.g_ArTopFoot.Add(topFoot);
                TempLeft += leadInfo.TopPit * ratio;
            }//for
        }//DrawTop
        private void DrawLeadBottom(LeadDrawData leadInfo)
        {
            float ratio = CDrawData.g_Ratio;
            int nBotCount = leadInfo.BotCount;
            // Horizontal centering for the bottom row, matching the top row's rule.
            float TempLeft = (CDrawData.g_PicSizeX - ((leadInfo.BotPit * ratio * (nBotCount - 1)) + leadInfo.BotWid * ratio)) / 2;

            for (int i = 0; i < nBotCount; i++)
            {
                PointF[] botLead = new PointF[4];
                PointF[] botFoot = new PointF[4];
                if (leadInfo.LeadType == "Gull" || leadInfo.LeadType == "")
                {
                    // Outward lead below the body's bottom edge; index 0 and 1 lie on the edge and
                    // 2 and 3 at the tip.
                    botLead[3].X = TempLeft;
                    botLead[3].Y = leadInfo.BodyFolygon[3].Y + leadInfo.BotLen * ratio;
                    botLead[2].X = TempLeft + leadInfo.BotWid * ratio;
                    botLead[2].Y = leadInfo.BodyFolygon[3].Y + leadInfo.BotLen * ratio;
                    botLead[1].X = TempLeft + leadInfo.BotWid * ratio;
                    botLead[1].Y = leadInfo.BodyFolygon[3].Y;
                    botLead[0].X = TempLeft;
                    botLead[0].Y = leadInfo.BodyFolygon[3].Y;

                    // The foot is the lowest strip, BotFoot tall, measured up from the tip.
                    botFoot[2] = botLead[2];
                    botFoot[3] = botLead[3];
                    botFoot[0].X = TempLeft;
                    botFoot[0].Y = botLead[3].Y - leadInfo.BotFoot * ratio;
                    botFoot[1].X = TempLeft + leadInfo.BotWid * ratio;
                    botFoot[1].Y = botLead[3].Y - leadInfo.BotFoot * ratio;
                }
                else
                {
                    // Inward lead rising from the bottom edge into the body.
                    botLead[3].X = TempLeft;
                    botLead[3].Y = leadInfo.BodyFolygon[3].Y;
                    botLead[2].X = TempLeft + leadInfo.BotWid * ratio;
                    botLead[2].Y = leadInfo.BodyFolygon[3].Y;
                    botLead[1].X = TempLeft + leadInfo.BotWid * ratio;
                    botLead[1].Y = leadInfo.BodyFolygon[3].Y - leadInfo.BotLen * ratio;
                    botLead[0].X = TempLeft;
                    botLead[0].Y = leadInfo.BodyFolygon[3].Y - leadInfo.BotLen * ratio;
                    // The foot is the top, innermost strip of the inward lead.
                    botFoot[0] = botLead[0];
                    botFoot[1] = botLead[1];
                    botFoot[2].X = botLead[1].X;
                    botFoot[2].Y = botLead[1].Y + leadInfo.BotFoot * ratio;
                    botFoot[3].X = botLead[0].X;
                    botFoot[3].Y = botLead[1].Y + leadInfo.BotFoot * ratio;
                }

                CDrawData.g_ArBot.Add(botLead);
                CDrawData.g_ArBotFoot.Add(botFoot);
                TempLeft += leadInfo.BotPit * ratio;
            }

        }//DrawBottom

    }//CDrawLead

    /// <summary>
    /// Builds the body and ball squares for a ball grid package.
    /// </summary>
    class CDrawBGA
    {
        /// <summary>
        /// Public entry point; like DrawLeadData, it appends to the shared lists and leaves
        /// clearing to the caller.
        /// </summary>
        public void DrawBGAData(BGADrawData bgaInfo)
        {
            float bodyX = bgaInfo.SizeX;
            float bodyY = bgaInfo.SizeY;
            // Only the body size sets the scale, so balls placed by pitch and count can extend
            // past the picture if they are wider than the body.
            float tempRatio1 = CDrawData.g_PicSizeX / bodyX;
            float tempRatio2 = CDrawData.g_PicSizeY / bodyY;

            CDrawData.g_Ratio = tempRatio1 > tempRatio2 ? tempRatio2 : tempRatio1;

            // The body rectangle is centered the same way as in CDrawLead.DrawLeadBody.
            PointF[] bodyFld = new PointF[4];
            bodyFld[0].X = (CDrawData.g_PicSizeX - bgaInfo.SizeX * CDrawData.g_Ratio) / 2;
            bodyFld[0].Y = (CDrawData.g_PicSizeY - bgaInfo.SizeY * CDrawData.g_Ratio) / 2;
            bodyFld[1].X = bodyFld[0].X + bgaInfo.SizeX * CDrawData.g_Ratio;
            bodyFld[1].Y = bodyFld[0].Y;
            bodyFld[2].X = bodyFld[1].X;
            bodyFld[2].Y = bodyFld[1].Y + bgaInfo.SizeY * CDrawData.g_Ratio;
            bodyFld[3].X = bodyFld[0].X;
            bodyFld[3].Y = bodyFld[2].Y;
            bgaInfo.BodyFolygon = bodyFld;


            float startX = 0f;
            float startY = 0f;

            // A single column is centered on the picture's midline. With several columns, the span
            // of pitch times (count - 1) plus one diameter is centered. A count of zero or less
            // leaves the start at 0.
            if (bgaInfo.XCount == 1)
                startX = CDrawData.g_PicSizeX / 2 - bgaInfo.Diameter * CDrawData.g_Ratio / 2;
            else if (bgaInfo.XCount > 1)
                startX = (CDrawData.g_PicSizeX - ((bgaInfo.XPitch * CDrawData.g_Ratio * (bgaInfo.XCount - 1)) + bgaInfo.Diameter * CDrawData.g_Ratio)) / 2;

            // The same rule as the columns, applied to rows with YPitch.
            if (bgaInfo.YCount == 1)
                startY = CDrawData.g_PicSizeY / 2 - bgaInfo.Diameter * CDrawData.g_Ratio / 2;
            else if (bgaInfo.YCount > 1)
                startY = (CDrawData.g_PicSizeY - ((bgaInfo.YPitch * CDrawData.g_Ratio * (bgaInfo.YCount - 1)) + bgaInfo.Diameter * CDrawData.g_Ratio)) / 2;

            // Both layouts start from the count-based origin, so a MBallInfo pattern is centered
            // only when its row length and row count match XCount and YCount.
            if (!bgaInfo.bMissBall)
            {
                BGANoneMissBall(startX, startY, bgaInfo);
            }
            else
            {
                BGAMissBall(startX, startY, bgaInfo);
            }
         
        }//DrawBGAData

        /// <summary>
        /// Walks the full grid column by column, with i for X and j for Y, and appends one square
        /// of side Diameter times ratio per kept cell.
        /// </summary>
        private void BGANoneMissBall(float startX, float startY, BGADrawData bgaInfo)
        {
            float ratio = CDrawData.g_Ratio;
            float TempLeft = 0f;
            float TempTop = 0f;

            TempLeft = startX;
            TempTop = startY;
            for (int i = 0; i < bgaInfo.XCount; i++)
            {
                for (int j = 0; j < bgaInfo.YCount; j++)
                {
                    // "Checker BGA" skips cells where i + j is odd. A 3 by 3 grid keeps (0,0),
                    // (0,2), (1,1), (2,0) and (2,2), 5 balls in all.
                    if (bgaInfo.subGroup == "Checker BGA")
                    {
                        if ((i % 2) == 1 && (j % 2) == 0 || (i % 2) == 0 && (j % 2) == 1)
                        {
                            System.Console.WriteLine(i + " /// " + j);
                            // Skipped cells still advance one pitch, so the kept balls stay on
                            // their true grid positions.
                            TempTop += (bgaInfo.YPitch * ratio);
                            continue;
                        }
                    }
                    // "Reverse Checker BGA" skips cells where i + j is even, the complement of the
                    // checker layout; a 3 by 3 grid keeps 4 balls.
                    if (bgaInfo.subGroup == "Reverse Checker BGA")
                    {
                        if ((i % 2) == 0 && (j % 2) == 0 || (i % 2) == 1 && (j % 2) == 1)
                        {
                            TempTop += (bgaInfo.YPitch * ratio);
                            continue;
                        }
                    }
                    // The square is the ball's bounding box, with its top-left corner at the
                    // current grid position.
                    PointF[] BGApointF = new PointF[4];
                    BGApointF[0].X = TempLeft;
                    BGApointF[0].Y = TempTop;
                    BGApointF[1].X = TempLeft + bgaInfo.Diameter * ratio;
                    BGApointF[1].Y = TempTop;
                    BGApointF[2].X = TempLeft + bgaInfo.Diameter * ratio;
                    BGApointF[2].Y = TempTop + bgaInfo.Diameter * ratio;
                    BGApointF[3].X = TempLeft;
                    BGApointF[3].Y = TempTop + bgaInfo.Diameter * ratio;

                    CDrawData.g_ArBall.Add(BGApointF);
                    TempTop += (bgaInfo.YPitch * ratio);
                }
                // Each new column starts again from the top row, one XPitch to the right.
                TempTop = startY;
                TempLeft += (bgaInfo.XPitch * ratio);
            }
        }//BGANoneMissBall

        /// <summary>
        /// Places balls from the MBallInfo text rather than from the counts: each line is a row and
        /// each character a column.
        /// </summary>
        private void BGAMissBall(float startX, float startY, BGADrawData bgaInfo)
        {
            float TempLeft = 0f;
            float TempTop = 0f;

            TempLeft = startX;
            TempTop = startY;

            // A null MBallInfo makes Split throw. An empty one yields a single empty row and no
            // balls. A trailing '\r' from "\r\n" stays as one more non-'1' column.
            string[] MBallInfo = bgaInfo.MBallInfo.Split('\n');
            for (int i = 0; i < MBallInfo.Length; i++)
            {
                for (int j = 0; j < MBallInfo[i].Length; j++)
                {
                    // Any character other than '1' leaves a gap while still using up a column
                    // position.
                    if (MBallInfo[i][j] == '1')
                    {
                        PointF[] BGApointF = new PointF[4];
                        BGApointF[0].X = TempLeft;
                        BGApointF[0].Y = TempTop;
                        BGApointF[1].X = TempLeft + bgaInfo.Diameter * CDrawData.g_Ratio;
                        BGApointF[1].Y = TempTop;
                        BGApointF[2].X = TempLeft + bgaInfo.Diameter * CDrawData.g_Ratio;
                        BGApointF[2].Y = TempTop + bgaInfo.Diameter * CDrawData.g_Ratio;
                        BGApointF[3].X = TempLeft;
                        BGApointF[3].Y = TempTop + bgaInfo.Diameter * CDrawData.g_Ratio;

                        CDrawData.g_ArBall.Add(BGApointF);
                    }
                    // X advances for every character, present or not, keeping columns aligned
                    // across rows.
                    TempLeft += (bgaInfo.XPitch * CDrawData.g_Ratio);
                }
                // Each new row restarts at startX and moves down one YPitch.
                TempLeft = startX;
                TempTop += bgaInfo.YPitch * CDrawData.g_Ratio;
            }

        }//BGAMissBall
    }//CDrawBGA
}
