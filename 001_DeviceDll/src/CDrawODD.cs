/*
 * Turns a package description into screen polygons. DrawODDData picks one scale factor so the body
 * and its outward leads fit the picture area, then centers the body rectangle. Each side routine
 * sums its row's span in package units and centers that span on the picture. It then walks up to
 * four groups lead by lead, handing each position to a per-side routine that builds a lead
 * rectangle and a foot rectangle. Results go to shared static state in CDrawData (g_Ratio and the
 * g_Ar side lists) and to oddInfo.BodyFolygon. The lists are only appended to here.
 */
using System.Drawing;
using System.Linq;

namespace DeviceDll
{
    class CDrawODD
    {
        //size x,size y,pitch
        public void DrawODDData(OddDrawData oddInfo)
        {
            // Scale and body outline are computed first because every side routine reads g_Ratio
            // and BodyFolygon. The code adds sizeX to lead lengths, so body size and lead
            // dimensions are in the same units.
            float sizeX = oddInfo.SizeX;
            float sizeY = oddInfo.SizeY;
            float pitchX = 0, pitchY = 0,pitchXT = 0  ,pitchXB = 0, pitchYR = 0, pitchYL = 0;

            // Only Gull or empty lead types reserve room outside the body. Any other value, null
            // included, leaves all four extents at 0, because those leads are drawn inside the
            // body outline.
            if ((oddInfo.leadType == "Gull")||(oddInfo.leadType == string.Empty)) // Gull Lead
            {
                //left Pitch
                if (oddInfo.LOdd.groupCount != 0)
                {
                    // A side's outward extent is the longest of its four group lengths. Length
                    // fields of groups with a zero count are still compared.
                    pitchYL = MaxValue(oddInfo.LOdd.length1, oddInfo.LOdd.length2, 
                                       oddInfo.LOdd.length3, oddInfo.LOdd.length4);
                }
                //Right Pitch
                if (oddInfo.ROdd.groupCount != 0)
                {
                    pitchYR = MaxValue(oddInfo.ROdd.length1, oddInfo.ROdd.length2,
                                       oddInfo.ROdd.length3, oddInfo.ROdd.length4);
                }
                //TOP Pitch
                if (oddInfo.TOdd.groupCount != 0)
                {
                    pitchXT = MaxValue(oddInfo.TOdd.length1, oddInfo.TOdd.length2,
                                       oddInfo.TOdd.length3, oddInfo.TOdd.length4);
                }
                //Bot Pitch
                if (oddInfo.BOdd.groupCount != 0)
                {
                    pitchXB = MaxValue(oddInfo.BOdd.length1, oddInfo.BOdd.length2,
                                       oddInfo.BOdd.length3, oddInfo.BOdd.length4);
                }
            }

            // The body is centered, so both opposite sides get the larger of their two extents as
            // margin. For example, left 2 and right 3 give 3 on each side.
            pitchY = pitchYL > pitchYR ? pitchYL : pitchYR;
            pitchX = pitchXT > pitchXB ? pitchXT : pitchXB;

            // Left and right extents widen the horizontal space, and top and bottom extents the
            // vertical one. With a 200x200 picture, body 10x6, pitchY 3 and pitchX 1: Ratio_X =
            // 200/16 = 12.5 and Ratio_Y = 200/8 = 25.
            float Ratio_X = CDrawData.g_PicSizeX / (sizeX + (2 * pitchY));
            float Ratio_Y = CDrawData.g_PicSizeY / (sizeY + (2 * pitchX));

            // The smaller ratio is kept so the drawing fits in both directions. In the example
            // g_Ratio is 12.5 pixels per unit and the horizontal direction fills the picture.
            CDrawData.g_Ratio = Ratio_X > Ratio_Y ? Ratio_Y : Ratio_X;

            // Corners run clockwise on screen: 0 top-left, 1 top-right, 2 bottom-right, 3
            // bottom-left. The side routines read body[0].Y as top, body[1].X as right, body[2].Y
            // as bottom and body[3].X as left. In the example body[0] is (37.5, 62.5) and body[2]
            // is (162.5, 137.5).
            PointF[] body = new PointF[4];

            //계산값
            body[0].X = (CDrawData.g_PicSizeX - (oddInfo.SizeX * CDrawData.g_Ratio)) / 2;
            body[0].Y = (CDrawData.g_PicSizeY - (oddInfo.SizeY * CDrawData.g_Ratio)) / 2;
            body[1].X = body[0].X + oddInfo.SizeX * CDrawData.g_Ratio;
            body[1].Y = body[0].Y;
            body[2].X = body[1].X;
            body[2].Y = body[1].Y + oddInfo.SizeY * CDrawData.g_Ratio;
            body[3].X = body[0].X;
            body[3].Y = body[2].Y;

            // Stored on oddInfo so each side routine can anchor its leads to the body edges.
            oddInfo.BodyFolygon = body;

            // These calls must come after g_Ratio and BodyFolygon are set. Each side writes only
            // its own pair of lists, so the order of the four calls does not change the result.
            // Leads run clockwise around the body: top left to right, right top to bottom, bottom
            // right to left, left bottom to top.
            OddLeft(oddInfo);
            OddRight(oddInfo);
            OddTop(oddInfo);
            OddBottom(oddInfo);
        }

        /// <summary>
        /// Returns the largest of exactly four values by copying them into an array and using LINQ
        /// Max.
        /// </summary>
        private float MaxValue(float a, float b, float c, float d)
        {
            float[] values = new float[4];
            values[0] = a; values[1] = b;
            values[2] = c; values[3] = d;

            return values.Max();
        }

        //TOP Section 1,2,3,4순서 별로 진행
        private void OddTop(OddDrawData oddInfo)
        {
            // The local named pitch holds g_Ratio, the pixels-per-unit scale. center holds the
            // running left edge in X of the next lead, not a midpoint.
            float pitch = CDrawData.g_Ratio;
            //1. 전체 길이 구하기
            float center = 0;

            // groupCount only decides whether the side is drawn. The four counts decide which
            // groups take part, and a group with count 0 adds nothing here.
            if (oddInfo.TOdd.groupCount != 0)
            {
                //group 1
                if (oddInfo.TOdd.count1 > 0)
                {
                    // A group's span runs from the left edge of its first lead to the right edge
                    // of its last: pitch times the gaps plus one width. For example, 3 leads at
                    // pitch 1.0 and width 0.5 span 2.5.
                    center = (oddInfo.TOdd.pitch1 * (oddInfo.TOdd.count1 - 1)) + oddInfo.TOdd.width1;
                }

                //group2
                if (oddInfo.TOdd.count2 > 0)
                {
                    if (oddInfo.TOdd.count1 > 0)
                    {
                        // pitch1_2 is the center-to-center step from the last lead of group 1 to
                        // the first of group 2. Subtracting the two half widths turns it into the
                        // step from the right edge just reached to the next left edge. For
                        // example, widths 0.4 and 0.6 with pitch1_2 of 2 add 1.5.
                        center = center + oddInfo.TOdd.pitch1_2;
                        center = center - (oddInfo.TOdd.width1 / 2 + oddInfo.TOdd.width2 / 2);
                    }
                    center = center + (oddInfo.TOdd.pitch2 * (oddInfo.TOdd.count2 - 1)) + oddInfo.TOdd.width2;
                }

                //group3
                if (oddInfo.TOdd.count3 > 0)
                {
                    if (oddInfo.TOdd.count2 > 0)
                    {
                        center = center + oddInfo.TOdd.pitch2_3;
                        center = center - (oddInfo.TOdd.width2 / 2 + oddInfo.TOdd.width3 / 2);
                    }
                    center = center + (oddInfo.TOdd.pitch3 * (oddInfo.TOdd.count3 -1)) + oddInfo.TOdd.width3;
                }
                //group 4
                if (oddInfo.TOdd.count4 > 0)
                {
                    if (oddInfo.TOdd.count3 > 0)
                    {
                        center = center + oddInfo.TOdd.pitch3_4;
                        center = center - (oddInfo.TOdd.width3 / 2 + oddInfo.TOdd.width4 / 2);
                    }
                    center = center + oddInfo.TOdd.pitch4 * (oddInfo.TOdd.count4 - 1) + oddInfo.TOdd.width4;
                }
                // Converts the span to pixels and halves the leftover width, giving the left edge
                // that centers the row. A 2.5 span at ratio 12.5 is 31.25 px, so on a 200 px
                // picture the row starts at 84.375.
                center = (CDrawData.g_PicSizeX - (center * pitch)) / 2;
            }
            else
            {
                // With no top groups, nothing is added to g_ArTop or g_ArTopFoot.
                return;
            }
            //2. pitch 그리기
            for (int index = 0; index < oddInfo.TOdd.count1; index++)
            {
                // Draws at the current left edge. In the example the three leads start at 84.375,
                // 96.875 and 109.375.
                DrawOddTop(center, oddInfo.TOdd.width1, oddInfo.TOdd.length1, oddInfo.TOdd.foot1, oddInfo.leadType, oddInfo.BodyFolygon);
                //마지막 Shape진행
                if ((oddInfo.TOdd.count1 - 1) == index)
                {
                    // After the last lead the edge moves by its width rather than the pitch. This
                    // lands on its right edge (115.625 in the example), matching how step 1
                    // measured the span.
                    center = center + (oddInfo.TOdd.width1 * pitch);
                    break;
                }
                // Between leads of one group the left edge advances by the group pitch in pixels.
                center = center + (oddInfo.TOdd.pitch1 * pitch);
            }
            if (oddInfo.TOdd.count2 > 0)
            {
                // Same gap rule as step 1, scaled to pixels, so drawing ends where the measured
                // span ends.
                center = center + (oddInfo.TOdd.pitch1_2 * pitch);
                center = center - ((oddInfo.TOdd.width1 * pitch) / 2 + (oddInfo.TOdd.width2 * pitch) / 2);
            }

            for (int index = 0; index < oddInfo.TOdd.count2; index++)
            {
                DrawOddTop(center, oddInfo.TOdd.width2, oddInfo.TOdd.length2, oddInfo.TOdd.foot2, oddInfo.leadType, oddInfo.BodyFolygon);
                //마지막 Shape진행
                if ((oddInfo.TOdd.count2 - 1) == index)
                {
                    center = center + (oddInfo.TOdd.width2 * pitch);
                    break;
                }
                center = center + (oddInfo.TOdd.pitch2 * pitch);
            }

            if (oddInfo.TOdd.count3 > 0)
            {
                center = center + (oddInfo.TOdd.pitch2_3 * pitch);
                center = center - ((oddInfo.TOdd.width2 * pitch) / 2 + (oddInfo.TOdd.width3 * pitch) / 2);
            }

            for (int index = 0; index < oddInfo.TOdd.count3; index++)
            {
                DrawOddTop(center, oddInfo.TOdd.width3, oddInfo.TOdd.length3, oddInfo.TOdd.foot3, oddInfo.leadType, oddInfo.BodyFolygon);
                //마지막 Shape진행
                if ((oddInfo.TOdd.count3 - 1) == index)
                {
                    center = center + (oddInfo.TOdd.width3 * pitch);
                    break;
                }
                center = center + (oddInfo.TOdd.pitch3 * pitch);
            }

            if (oddInfo.TOdd.count4 > 0)
            {
                center = center + (oddInfo.TOdd.pitch3_4 * pitch);
                center = center - ((oddInfo.TOdd.width3 * pitch) / 2 + (oddInfo.TOdd.width4 * pitch) / 2);
            }

            for (int index = 0; index < oddInfo.TOdd.count4; index++)
            {
                DrawOddTop(center, oddInfo.TOdd.width4, oddInfo.TOdd.length4, oddInfo.TOdd.foot4, oddInfo.leadType, oddInfo.BodyFolygon);
                //마지막 Shape진행
                if ((oddInfo.TOdd.count4 - 1) == index)
                {
                    center = center + (oddInfo.TOdd.width4 * pitch);
                    break;
                }
                center = center + (oddInfo.TOdd.pitch4 * pitch);
            }
        }

        /// <summary>
        /// 해당 위치에 Port를 그림
        /// </summary>
        /// <param name="start">시작 위치</param>
        /// <param name="width">Port Width</param>
        /// <param name="length">Port Height</param>
        /// <param name="foot">Foot Width</param>
        private void DrawOddTop(float start, float width, float length, float foot, string leadType, PointF[] body)
        {
            PointF[] leftPoint;
            PointF[] leftFootPoint;
            // A Gull or empty lead type builds the lead outside the body. Any other value, null
            // included, takes the inward branch.
            if ((leadType == "Gull") || (leadType == string.Empty)) // Gull Lead
            {
                leftPoint = new PointF[4];
                leftFootPoint = new PointF[4];

                leftPoint[0].X = start;
                // The lead stands above the body, from body[0].Y minus the scaled length down to
                // the body top edge. start is its left edge in pixels.
                leftPoint[0].Y = body[0].Y - length * CDrawData.g_Ratio;
                leftPoint[1].X = leftPoint[0].X + width * CDrawData.g_Ratio;
                leftPoint[1].Y = leftPoint[0].Y;
                leftPoint[2].X = leftPoint[1].X;
                leftPoint[2].Y = body[0].Y;
                leftPoint[3].X = start;
                leftPoint[3].Y = leftPoint[2].Y;
                // Each rectangle is stored as four corners in top-left, top-right, bottom-right,
                // bottom-left order.
                CDrawData.g_ArTop.Add(leftPoint);

                // PointF is a struct, so these assignments copy corner values and the foot array
                // shares no storage with leftPoint.
                leftFootPoint[0] = leftPoint[0];
                leftFootPoint[1] = leftPoint[1];
                leftFootPoint[2].X = leftPoint[1].X;
                // The foot covers the outer tip of the lead, from its top edge down by the scaled
                // foot length, across the lead's full width.
                leftFootPoint[2].Y = leftPoint[1].Y + foot * CDrawData.g_Ratio;
                leftFootPoint[3].X = leftFootPoint[2].X - width * CDrawData.g_Ratio;
                leftFootPoint[3].Y = leftFootPoint[2].Y;
                CDrawData.g_ArTopFoot.Add(leftFootPoint);
            }
            else // Horizontal Lead
            {
                // Inward lead, drawn inside the body from its top edge down by the scaled length.
                PointF[] topPoint = new PointF[4];
                PointF[] topFootPoint = new PointF[4];
                topPoint[0].X = start;
                topPoint[0].Y = body[0].Y;
                topPoint[1].X = topPoint[0].X + width * CDrawData.g_Ratio;
                topPoint[1].Y = topPoint[0].Y;
                topPoint[2].X = topPoint[1].X;
                topPoint[2].Y = topPoint[1].Y + length * CDrawData.g_Ratio;
                topPoint[3].X = topPoint[0].X;
                topPoint[3].Y = topPoint[2].Y;
                CDrawData.g_ArTop.Add(topPoint);

                topFootPoint[0].X = topPoint[3].X;
                // Here the foot sits at the inner end of the lead, from its bottom edge up by the
                // scaled foot length.
                topFootPoint[0].Y = topPoint[3].Y - foot * CDrawData.g_Ratio;
                topFootPoint[1].X = topFootPoint[0].X + width * CDrawData.g_Ratio;
                topFootPoint[1].Y = topFootPoint[0].Y;
                topFootPoint[2] = topPoint[2];
                topFootPoint[3] = topPoint[3];
                CDrawData.g_ArTopFoot.Add(topFootPoint);
            }
        }

        //Bottom Section
        private void OddBottom(OddDrawData oddInfo)
        {
            // Mirrors OddTop: the span is measured the same way, but leads are placed right to
            // left. center therefore holds the running right edge in X.
            float pitch = CDrawData.g_Ratio;
            //Sec 1,2,3 4 draw
            float center = 0;
            //1. 전체 길이 구하기

            if (oddInfo.BOdd.groupCount != 0)
            {
                //group 1
                if (oddInfo.BOdd.count1 > 0)
                {
                    center = (oddInfo.BOdd.pitch1 * (oddInfo.BOdd.count1 - 1)) + oddInfo.BOdd.width1;
                }

                //group2
                if (oddInfo.BOdd.count2 > 0)
                {
                    if (oddInfo.BOdd.count1 > 0)
                    {
                        center = center + oddInfo.BOdd.pitch1_2;
                        center = center - (oddInfo.BOdd.width1 / 2 + oddInfo.BOdd.width2 / 2);
                    }
                    center = center + (oddInfo.BOdd.pitch2 * (oddInfo.BOdd.count2 - 1)) + oddInfo.BOdd.width2;
                }

                //group3
                if (oddInfo.BOdd.count3 > 0)
                {
                    if (oddInfo.BOdd.count2 > 0)
                    {
                        center = center + oddInfo.BOdd.pitch2_3;
                        center = center - (oddInfo.BOdd.width2 / 2 + oddInfo.BOdd.width3 / 2);
                    }
                    center = center + (oddInfo.BOdd.pitch3 * (oddInfo.BOdd.count3 - 1)) + oddInfo.BOdd.width3;
                }
                //group 4
                if (oddInfo.BOdd.count4 > 0)
                {
                    if (oddInfo.BOdd.count3 > 0)
                    {
                        center = center + oddInfo.BOdd.pitch3_4;
                        center = center - (oddInfo.BOdd.width3 / 2 + oddInfo.BOdd.width4 / 2);
                    }
                    center = center + (oddInfo.BOdd.pitch4 * (oddInfo.BOdd.count4 - 1)) + oddInfo.BOdd.width4;
                }

                // Left edge of the centered row, as in OddTop.
                center = (CDrawData.g_PicSizeX - center * pitch) / 2;
                // Reflected to the right edge, putting group 1 at the right end. A 31.25 px row on
                // a 200 px picture starts at 200 - 84.375 = 115.625 and runs leftward.
                center = CDrawData.g_PicSizeX - center;
            }
            else
            {
                return;
            }
            //2. pitch 그리기
            for (int index = 0; index < oddInfo.BOdd.count1; index++)
            {
                // Each call gets the lead's right edge; width is subtracted inside DrawOddBottom.
                DrawOddBottom(center, oddInfo.BOdd.width1, oddInfo.BOdd.length1, oddInfo.BOdd.foot1, oddInfo.leadType, oddInfo.BodyFolygon);
                //마지막 Shape진행
                if ((oddInfo.BOdd.count1 - 1) == index)
                {
                    // After the last lead the edge moves left by its width, landing on that lead's
                    // left edge.
                    center = center - (oddInfo.BOdd.width1 * pitch);
                    break;
                }
                center = center - (oddInfo.BOdd.pitch1 * pitch);
            }
            if (oddInfo.BOdd.count2 > 0)
            {
                // Inter-group gap, applied leftward: the center-to-center pitch minus the two half
                // widths.
                center = center - (oddInfo.BOdd.pitch1_2 * pitch);
                center = center + ((oddInfo.BOdd.width1 * pitch) / 2 + (oddInfo.BOdd.width2 * pitch) / 2);
            }

            for (int index = 0; index < oddInfo.BOdd.count2; index++)
            {
                DrawOddBottom(center, oddInfo.BOdd.width2, oddInfo.BOdd.length2, oddInfo.BOdd.foot2, oddInfo.leadType, oddInfo.BodyFolygon);
                //마지막 Shape진행
                if ((oddInfo.BOdd.count2 - 1) == index)
                {
                    center = center - (oddInfo.BOdd.width2 * pitch);
                    break;
                }
                center = center - (oddInfo.BOdd.pitch2 * pitch);
            }

            if (oddInfo.BOdd.count3 > 0)
            {
                center = center - (oddInfo.BOdd.pitch2_3 * pitch);
                center = center + ((oddInfo.BOdd.width2 * pitch) / 2 + (oddInfo.BOdd.width3 * pitch) / 2);
            }

            for (int index = 0; index < oddInfo.BOdd.count3; index++)
            {
                DrawOddBottom(center, oddInfo.BOdd.width3, oddInfo.BOdd.length3, oddInfo.BOdd.foot3, oddInfo.leadType, oddInfo.BodyFolygon);
                //마지막 Shape진행
                if ((oddInfo.BOdd.count3 - 1) == index)
                {
                    center = center - (oddInfo.BOdd.width3 * pitch);
                    break;
                }
                center = center - (oddInfo.BOdd.pitch3 * pitch);
            }

            if (oddInfo.BOdd.count4 > 0)
            {
                center = center - (oddInfo.BOdd.pitch3_4 * pitch);
                center = center + ((oddInfo.BOdd.width3 * pitch) / 2 + (oddInfo.BOdd.width4 * pitch) / 2);
            }

            for (int index = 0; index < oddInfo.BOdd.count4; index++)
            {
                DrawOddBottom(center, oddInfo.BOdd.width4, oddInfo.BOdd.length4, oddInfo.BOdd.foot4, oddInfo.leadType, oddInfo.BodyFolygon);
                //마지막 Shape진행
                if ((oddInfo.BOdd.count4 - 1) == index)
                {
                    center = center - (oddInfo.BOdd.width4 * pitch);
                    break;
                }
                center = center - (oddInfo.BOdd.pitch4 * pitch);
            }
        }

        /// <summary>
        /// start is the lead's right edge in pixels, so the rectangle runs from start minus the
        /// scaled width to start.
        /// </summary>
        private void DrawOddBottom(float start, float width, float length, float foot, string leadType, PointF[] body)
        {
            PointF[] BotPoint;
            PointF[] BotFootPoint;
            if ((leadType == "Gull") || (leadType == string.Empty)) // Gull Lead
            {
                BotPoint = new PointF[4];
                BotFootPoint = new PointF[4];

                BotPoint[0].X = start - width * CDrawData.g_Ratio;
                // The Gull lead hangs below the body, from body[2].Y down by the scaled length.
                BotPoint[0].Y = body[2].Y;
                BotPoint[1].X = start;
                BotPoint[1].Y = BotPoint[0].Y;
                BotPoint[2].X = start;
                BotPoint[2].Y = body[2].Y + length * CDrawData.g_Ratio;
                BotPoint[3].X = BotPoint[0].X;
                BotPoint[3].Y = BotPoint[2].Y;
                CDrawData.g_ArBot.Add(BotPoint);

                BotFootPoint[0].X = BotPoint[0].X;
                // Foot at the outer tip, from the lead's bottom edge up by the scaled foot length.
                BotFootPoint[0].Y = BotPoint[3].Y - foot * CDrawData.g_Ratio;
                BotFootPoint[1].X = start;
                BotFootPoint[1].Y = BotFootPoint[0].Y;
                BotFootPoint[2] = BotPoint[2];
                BotFootPoint[3] = BotPoint[3];
                CDrawData.g_ArBotFoot.Add(BotFootPoint);
            }
            else // Horizontal Lead
            {
                PointF[] botPoint = new PointF[4];
                PointF[] botFootPoint = new PointF[4];
                botPoint[0].X = start - width * CDrawData.g_Ratio;
                // Inward lead, inside the body from its bottom edge up by the scaled length.
                botPoint[0].Y = body[2].Y - length * CDrawData.g_Ratio;
                botPoint[1].X = start;
                botPoint[1].Y = botPoint[0].Y;
                botPoint[2].X = start;
                botPoint[2].Y = body[2].Y;
                botPoint[3].X = botPoint[0].X;
                botPoint[3].Y = botPoint[2].Y;
                CDrawData.g_ArBot.Add(botPoint);

                botFootPoint[0] = botPoint[0];
                botFootPoint[1] = botPoint[1];
                botFootPoint[2].X = botFootPoint[1].X;
                // Foot at the inner end, from the lead's top edge down by the scaled foot length.
                botFootPoint[2].Y = botPoint[1].Y + foot * CDrawData.g_Ratio;
                botFootPoint[3].X = botFootPoint[0].X;
                botFootPoint[3].Y = botFootPoint[2].Y;
                CDrawData.g_ArBotFoot.Add(botFootPoint);
            }
        }

        //LEFT Section
        private void OddLeft(OddDrawData oddInfo)
        {
            // The left side works along Y. The span is measured as in OddTop, then leads are
            // placed from the bottom upward, with center as the running bottom edge.
            float pitch = CDrawData.g_Ratio;
            //Sec 1,2,3 4 draw
            float center = 0;
            //1. 전체 길이 구하기

            if (oddInfo.LOdd.groupCount != 0)
            {
                //group 1
                if (oddInfo.LOdd.count1 > 0)
                {
                    center = (oddInfo.LOdd.pitch1 * (oddInfo.LOdd.count1 - 1)) + oddInfo.LOdd.width1;
                }

                //group2
                if (oddInfo.LOdd.count2 > 0)
                {
                    if (oddInfo.LOdd.count1 > 0)
                    {
                        center = center + oddInfo.LOdd.pitch1_2;
                        center = center - (oddInfo.LOdd.width1 / 2 + oddInfo.LOdd.width2 / 2);
                    }
                    center = center + (oddInfo.LOdd.pitch2 * (oddInfo.LOdd.count2 - 1)) + oddInfo.LOdd.width2;
                }

                //group3
                if (oddInfo.LOdd.count3 > 0)
                {
                    if (oddInfo.LOdd.count2 > 0)
                    {
                        center = center + oddInfo.LOdd.pitch2_3;
                        center = center - (oddInfo.LOdd.width2 / 2 + oddInfo.LOdd.width3 / 2);
                    }
                    center = center + (oddInfo.LOdd.pitch3 * (oddInfo.LOdd.count3 - 1)) + oddInfo.LOdd.width3;
                }
                //group 4
                if (oddInfo.LOdd.count4 > 0)
                {
                    if (oddInfo.LOdd.count3 > 0)
                    {
                        center = center + oddInfo.LOdd.pitch3_4;
                        center = center - (oddInfo.LOdd.width3 / 2 + oddInfo.LOdd.width4 / 2);
                    }
                    center = center + oddInfo.LOdd.pitch4 * (oddInfo.LOdd.count4 - 1) + oddInfo.LOdd.width4;
                }
                // Top edge of the row when centered on the picture height.
                center = (CDrawData.g_PicSizeY - (center * pitch)) / 2;
                // Reflected to the bottom edge, so group 1 sits at the bottom. For example, a 50
                // px span on a 200 px height starts at 125 and runs up to 75.
                center = CDrawData.g_PicSizeY - center;
            }
            else
            {
                return;
            }

            //2. pitch 그리기
            for (int index = 0; index < oddInfo.LOdd.count1; index++)
            {
                DrawOddLeft(center, oddInfo.LOdd.width1, oddInfo.LOdd.length1, oddInfo.LOdd.foot1, oddInfo.leadType, oddInfo.BodyFolygon);
                //마지막 Shape진행
                if ((oddInfo.LOdd.count1 - 1) == index)
                {
                    // After the last lead the edge moves up by its width to that lead's top edge,
                    // matching the span from step 1.
                    center = center - (oddInfo.LOdd.width1 * pitch);
                    break;
                }
                center = center - (oddInfo.LOdd.pitch1 * pitch);
            }
            if (oddInfo.LOdd.count2 > 0)
            {
                // Gap to the next group, applied upward: center-to-center pitch minus the two half
                // widths.
                center = center - (oddInfo.LOdd.pitch1_2 * pitch);
                center = center + ((oddInfo.LOdd.width1 * pitch) / 2 + (oddInfo.LOdd.width2 * pitch) / 2);
            }

            for (int index = 0; index < oddInfo.LOdd.count2; index++)
            {
                DrawOddLeft(center, oddInfo.LOdd.width2, oddInfo.LOdd.length2, oddInfo.LOdd.foot2, oddInfo.leadType, oddInfo.BodyFolygon);
                //마지막 Shape진행
                if ((oddInfo.LOdd.count2 - 1) == index)
                {
                    center = center - (oddInfo.LOdd.width2 * pitch);
                    break;
                }
                center = center - (oddInfo.LOdd.pitch2 * pitch);
            }

            if (oddInfo.LOdd.count3 > 0)
            {
                center = center - (oddInfo.LOdd.pitch2_3 * pitch);
                center = center + ((oddInfo.LOdd.width2 * pitch) / 2 + (oddInfo.LOdd.width3 * pitch) / 2);
            }

            for (int index = 0; index < oddInfo.LOdd.count3; index++)
            {
                DrawOddLeft(center, oddInfo.LOdd.width3, oddInfo.LOdd.length3, oddInfo.LOdd.foot3, oddInfo.leadType, oddInfo.BodyFolygon);
                //마지막 Shape진행
                if ((oddInfo.LOdd.count3 - 1) == index)
                {
                    center = center - (oddInfo.LOdd.width3 * pitch);
                    break;
                }
                center = center - (oddInfo.LOdd.pitch3 * pitch);
            }

            if (oddInfo.LOdd.count4 > 0)
            {
                center = center - (oddInfo.LOdd.pitch3_4 * pitch);
                center = center + ((oddInfo.LOdd.width3 * pitch) / 2 + (oddInfo.LOdd.width4 * pitch) / 2);
            }

            for (int index = 0; index < oddInfo.LOdd.count4; index++)
            {
                DrawOddLeft(center, oddInfo.LOdd.width4, oddInfo.LOdd.length4, oddInfo.LOdd.foot4, oddInfo.leadType, oddInfo.BodyFolygon);
                //마지막 Shape진행
                if ((oddInfo.LOdd.count4 - 1) == index)
                {
                    center = center - (oddInfo.LOdd.width4 * pitch);
                    break;
                }
                center = center - (oddInfo.LOdd.pitch4 * pitch);
            }
        }
        /// <summary>
        /// start is the lead's bottom edge in Y. The rectangle runs from start minus the scaled
        /// width down to start.
        /// </summary>
        private void DrawOddLeft(float start, float width, float length, float foot, string leadType, PointF[] body)
        {
            PointF[] leftPoint;
            PointF[] leftFootPoint;
            if ((leadType == "Gull") || (leadType == string.Empty)) // Gull Lead
            {
                leftPoint = new PointF[4];
                leftFootPoint = new PointF[4];

                // The Gull lead extends left of the body edge body[3].X by the scaled length.
                leftPoint[0].X = body[3].X - length * CDrawData.g_Ratio;
                leftPoint[0].Y = start - width * CDrawData.g_Ratio;
                leftPoint[1].X = body[3].X;
                leftPoint[1].Y = leftPoint[0].Y;
                leftPoint[2].X = leftPoint[1].X;
                leftPoint[2].Y = start;
                leftPoint[3].X = leftPoint[0].X;
                leftPoint[3].Y = leftPoint[2].Y;
                CDrawData.g_ArLeft.Add(leftPoint);

                leftFootPoint[0] = leftPoint[0];
                // Foot at the outer tip, from the lead's left edge inward by the scaled foot
                // length, over the full width.
                leftFootPoint[1].X = leftFootPoint[0].X + foot * CDrawData.g_Ratio;
                leftFootPoint[1].Y = leftFootPoint[0].Y;
                leftFootPoint[2].X = leftFootPoint[1].X;
                leftFootPoint[2].Y = leftFootPoint[1].Y + width * CDrawData.g_Ratio;
                leftFootPoint[3] = leftPoint[3];
                CDrawData.g_ArLeftFoot.Add(leftFootPoint);
            }
            else // Horizontal Lead
            {
                leftPoint = new PointF[4];
                leftFootPoint = new PointF[4];
                // Inward lead, from the body's left edge into the body by the scaled length.
                leftPoint[0].X = body[3].X;
                leftPoint[0].Y = start - width * CDrawData.g_Ratio;
                leftPoint[1].X = leftPoint[0].X + length * CDrawData.g_Ratio;
                leftPoint[1].Y = leftPoint[0].Y;
                leftPoint[2].X = leftPoint[1].X;
                leftPoint[2].Y = start;
                leftPoint[3].X = leftPoint[0].X;
                leftPoint[3].Y = leftPoint[2].Y;
                CDrawData.g_ArLeft.Add(leftPoint);

                // Foot at the inner end, from the lead's right edge back by the scaled foot
                // length.
                leftFootPoint[0].X = leftPoint[1].X - foot * CDrawData.g_Ratio;
                leftFootPoint[0].Y = leftPoint[0].Y;
                leftFootPoint[1] = leftPoint[1];
                leftFootPoint[2] = leftPoint[2];
                leftFootPoint[3].X = leftFootPoint[0].X;
                leftFootPoint[3].Y = leftFootPoint[2].Y;
                CDrawData.g_ArLeftFoot.Add(leftFootPoint);
            }
        }

        //Right Section
        private void OddRight(OddDrawData oddInfo)
        {
            // The right side works along Y from the top down, with center as the running top edge.
            // Its span adds the group terms and gaps whether or not the groups have leads. With
            // all four counts positive this equals the edge-to-edge span the other sides compute.
            float pitch = CDrawData.g_Ratio;
            //Sec 1,2,3 4 draw
            float center = 0;
            //1. 전체 길이 구하기
            if (oddInfo.ROdd.groupCount != 0)
            {
                //group 1
                center = (oddInfo.ROdd.pitch1 * (oddInfo.ROdd.count1 - 1)) + oddInfo.ROdd.width1 + oddInfo.ROdd.pitch1_2;
                //group2
                if (oddInfo.ROdd.count2 > 0)
                {
                    center = center - (oddInfo.ROdd.width1 / 2 + oddInfo.ROdd.width2 / 2);
                }
                center = center + (oddInfo.ROdd.pitch2 * (oddInfo.ROdd.count2 - 1)) + oddInfo.ROdd.width2 + oddInfo.ROdd.pitch2_3;
                //group3
                if (oddInfo.ROdd.count3 > 0)
                {
                    center = center - (oddInfo.ROdd.width2 / 2 + oddInfo.ROdd.width3 / 2);
                }
                center = center + (oddInfo.ROdd.pitch3 * (oddInfo.ROdd.count3 - 1)) + oddInfo.ROdd.width3 + oddInfo.ROdd.pitch3_4;
                //group 4
                if (oddInfo.ROdd.count4 > 0)
                {
                    center = center - (oddInfo.ROdd.width3 / 2 + oddInfo.ROdd.width4 / 2);
                }
                center = center + (oddInfo.ROdd.pitch4 * (oddInfo.ROdd.count4 - 1)) + oddInfo.ROdd.width4;
                // Top edge that centers the row on the picture height. The right side is not
                // reflected, so group 1 is at the top.
                center = (CDrawData.g_PicSizeY - (center * pitch)) / 2;
            }
            else
            {
                return;
            }
            //2. pitch 그리기
            for (int index = 0; index < oddInfo.ROdd.count1; index++)
            {
                DrawOddRight(center, oddInfo.ROdd.width1, oddInfo.ROdd.length1, oddInfo.ROdd.foot1, oddInfo.leadType, oddInfo.BodyFolygon);
                //마지막 Shape진행
                if ((oddInfo.ROdd.count1 - 1) == index)
                {
                    center = center + (oddInfo.ROdd.width1 * pitch);
                    break;
                }
                center = center + (oddInfo.ROdd.pitch1 * pitch);
            }
            // The gap to group 2 is applied here without a count check, matching how the span
            // above was summed.
            center = center + (oddInfo.ROdd.pitch1_2 * pitch);
            center = center - ((oddInfo.ROdd.width1 * pitch) / 2 + (oddInfo.ROdd.width2 * pitch) / 2);

            for (int index = 0; index < oddInfo.ROdd.count2; index++)
            {
                DrawOddRight(center, oddInfo.ROdd.width2, oddInfo.ROdd.length2, oddInfo.ROdd.foot2, oddInfo.leadType, oddInfo.BodyFolygon);
                //마지막 Shape진행
                if ((oddInfo.ROdd.count2 - 1) == index)
                {
                    center = center + (oddInfo.ROdd.width2 * pitch);
                    break;
                }
                center = center + (oddInfo.ROdd.pitch2 * pitch);
            }
            center = center + (oddInfo.ROdd.pitch2_3 * pitch);
            center = center - ((oddInfo.ROdd.width2 * pitch) / 2 + (oddInfo.ROdd.width3 * pitch) / 2);


            for (int index = 0; index < oddInfo.ROdd.count3; index++)
            {
                DrawOddRight(center, oddInfo.ROdd.width3, oddInfo.ROdd.length3, oddInfo.ROdd.foot3, oddInfo.leadType, oddInfo.BodyFolygon);
                //마지막 Shape진행
                if ((oddInfo.ROdd.count3 - 1) == index)
                {
                    center = center + (oddInfo.ROdd.width3 * pitch);
                    break;
                }
                center = center + (oddInfo.ROdd.pitch3 * pitch);
            }
            center = center + (oddInfo.ROdd.pitch3_4 * pitch);
            center = center - ((oddInfo.ROdd.width3 * pitch) / 2 + (oddInfo.ROdd.width4 * pitch) / 2);

            for (int index = 0; index < oddInfo.ROdd.count4; index++)
            {
                DrawOddRight(center, oddInfo.ROdd.width4, oddInfo.ROdd.length4, oddInfo.ROdd.foot4, oddInfo.leadType, oddInfo.BodyFolygon);
                //마지막 Shape진행
                if ((oddInfo.ROdd.count4 -1 ) == index)
                {
                    center = center + (oddInfo.ROdd.width4 * pitch);
                    break;
                }
                center = center + (oddInfo.ROdd.pitch4 * pitch);
            }
        }

        /// <summary>
        /// start is the lead's top edge in Y. The rectangle runs down from start by the scaled
        /// width.
        /// </summary>
        private void DrawOddRight(float start, float width, float length, float foot, string leadType, PointF[] body)
        {
            if ((leadType == "Gull") || (leadType == string.Empty)) // Gull Lead
            {
                PointF[] rightPoint = new PointF[4];
                PointF[] rightFootPoint = new PointF[4];

                // The Gull lead extends right of the body edge body[1].X by the scaled length.
                rightPoint[0].X = body[1].X;
                rightPoint[0].Y = start;
                rightPoint[1].X = rightPoint[0].X + length * CDrawData.g_Ratio;
                rightPoint[1].Y = rightPoint[0].Y;
                rightPoint[2].X = rightPoint[1].X;
                rightPoint[2].Y = rightPoint[1].Y + width * CDrawData.g_Ratio;
                rightPoint[3].X = rightPoint[0].X;
                rightPoint[3].Y = rightPoint[2].Y;
                CDrawData.g_ArRight.Add(rightPoint);

                // Foot at the outer tip, from the lead's right edge back by the scaled foot
                // length.
                rightFootPoint[0].X = rightPoint[1].X - foot * CDrawData.g_Ratio;
                rightFootPoint[0].Y = start;
                rightFootPoint[1] = rightPoint[1];
                rightFootPoint[2] = rightPoint[2];
                rightFootPoint[3].X = rightFootPoint[0].X;
                rightFootPoint[3].Y = rightFootPoint[2].Y;
                CDrawData.g_ArRightFoot.Add(rightFootPoint);
            }
            else // Horizontal Lead
            {
                PointF[] rightPoint = new PointF[4];
                PointF[] rightFootPoint = new PointF[4];
                // Inward lead, from body[1].X back into the body by the scaled length.
                rightPoint[0].X = body[1].X - length * CDrawData.g_Ratio;
                rightPoint[0].Y = start;
                rightPoint[1].X = body[1].X;
                rightPoint[1].Y = start;
                rightPoint[2].X = rightPoint[1].X;
                rightPoint[2].Y = rightPoint[1].Y + width * CDrawData.g_Ratio;
                rightPoint[3].X = rightPoint[0].X;
                rightPoint[3].Y = rightPoint[2].Y;
                CDrawData.g_ArRight.Add(rightPoint);

                rightFootPoint[0] = rightPoint[0];
                // Foot at the inner end, from the lead's left edge inward by the scaled foot
                // length.
                rightFootPoint[1].X = rightFootPoint[0].X + foot * CDrawData.g_Ratio;
                rightFootPoint[1].Y = rightFootPoint[0].Y;
                rightFootPoint[2].X = rightFootPoint[1].X;
                rightFootPoint[2].Y = rightFootPoint[1].Y + width * CDrawData.g_Ratio;
                rightFootPoint[3] = rightPoint[3];
                CDrawData.g_ArRightFoot.Add(rightFootPoint);
            }
        }
    }
}
