/*
 * Turns the global job data in Global.g_JobData into drawing records for the board view, reading
 * that state again on every call and caching nothing. CPCB and CPCBOrigin are CObjectPoint shapes;
 * CPCB also works out the board origin from one of its polygon vertices. CPCBDrawInfo builds one
 * CompDrawInfo per placement in several ways. DeviceInfos takes sizes from matching pick entries,
 * CompInfos from the package tables that the part data points to, and CompOneInfo from a query to
 * the package database. FidInfos returns one FiducialDrawInfo for each of the two board marks. The
 * record classes are plain public fields, and a placement that finds no match keeps default zero
 * or null values.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Tools;

namespace NorteVel
{
    class CPCB : CObjectPoint
    {
        public CPCB(string name, PointF p, float width, float height, float angle)
            : base(name, p, width, height, angle)
        {
        }

        /// <summary>
        /// Takes vertex 2 of RealSizePolygon, adds PCBOrg.x to its X and subtracts PCBOrg.y from
        /// its Y. For example, a vertex (100, 200) with PCBOrg (5, 10) gives (105, 190).
        /// </summary>
        public PointF PCBOriginabsolutecoordinate()
        {
            float BufPCBx = RealSizePolygon[2].X + Global.g_JobData.pcbData.PCBOrg.x;
            float BufPCBy = RealSizePolygon[2].Y - Global.g_JobData.pcbData.PCBOrg.y;
            return new PointF(BufPCBx, BufPCBy);
        }
    }

    public class CPCBDrawInfo
    {
        public CPCBDrawInfo()
        {

        }
        
        /// <summary>
        /// Returns exactly options.PlaceNo records in placement order, so record i always belongs
        /// to placeData[i]. The first pick entry with the same name supplies group, package and
        /// size. A placement with no match is still added as an empty record.
        /// </summary>
        public System.Collections.ArrayList DeviceInfos()
        {
            System.Collections.ArrayList arDrawCompInfo = new System.Collections.ArrayList();

            for (int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
            {
                CompDrawInfo compInfo = new CompDrawInfo();
                for (int j = 0; j < Global.g_JobData.options.PickNo; j++)
                {
                    if (Global.g_JobData.placeData[i].Name == Global.g_JobData.pickData[j].Name)
                    {
                        compInfo.index = Global.g_JobData.placeData[i].Index;
                        compInfo.group = Global.g_JobData.pickData[j].Group;
                        compInfo.partName = Global.g_JobData.placeData[i].Name;
                        compInfo.packageName = Global.g_JobData.pickData[j].PackageName;
                        compInfo.compPosX = Global.g_JobData.placeData[i].Pos.Org.x;
                        compInfo.compPosY = Global.g_JobData.placeData[i].Pos.Org.y;
                        // The pick entry's CompLength becomes the drawn width and its CompWidth
                        // the drawn height.
                        compInfo.compSizeWidth = Global.g_JobData.pickData[j].CompLength;
                        compInfo.compSizeHeight = Global.g_JobData.pickData[j].CompWidth;
                        compInfo.compAngle = Global.g_JobData.placeData[i].Pos.Org.r;
                        compInfo.LocID = Global.g_JobData.placeData[i].LocID;
                        compInfo.FeedNo = Global.g_JobData.placeData[i].FeedIndex;
                        break;
                    }
                }
                arDrawCompInfo.Add(compInfo);
            }

            return arDrawCompInfo;
        }

        /// <summary>
        /// Returns one record per placement, as DeviceInfos does, but takes the size from the
        /// package tables. A placement is matched to partData entries by name, and the loop over
        /// partData is bounded by options.PickNo. For each matching part, the ccs, scs, bga, cnn,
        /// odd and pattern tables are searched in that order, and an entry must match on both
        /// PackageName and PackageNo == DBNo. Each break leaves only the current table's loop. A
        /// later table, or a later partData entry with the same name, therefore overwrites an
        /// earlier match, so the last match found wins.
        /// </summary>
        public System.Collections.ArrayList CompInfos()
        {
            System.Collections.ArrayList arDrawCompInfo = new System.Collections.ArrayList();

            for (int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
            {
                CompDrawInfo compInfo = new CompDrawInfo();
                for (int j = 0; j < Global.g_JobData.options.PickNo; j++)
                {
                    if (Global.g_JobData.placeData[i].Name == Global.g_JobData.partData[j].PartName)
                    {
                        // Each table is scanned up to its count in dbinfoData; a count of 0 skips
                        // the table.
                        for (int a = 0; a < Global.g_JobData.dbinfoData.ccsNo; a++)
                        {
                            if ((Global.g_JobData.partData[j].PackageName == Global.g_JobData.ccsData[a].PackageName) && (Global.g_JobData.partData[j].PackageNo == Global.g_JobData.ccsData[a].DBNo))
                            {
                                compInfo.index = Global.g_JobData.placeData[i].Index;
                                compInfo.partName = Global.g_JobData.placeData[i].Name;
                                compInfo.packageName = Global.g_JobData.partData[j].PackageName;
                                compInfo.compPosX = Global.g_JobData.placeData[i].Pos.Org.x;
                                compInfo.compPosY = Global.g_JobData.placeData[i].Pos.Org.y;
                                compInfo.compSizeWidth = Global.g_JobData.ccsData[a].CLength;
                                compInfo.compSizeHeight = Global.g_JobData.ccsData[a].Width;
                                compInfo.compAngle = Global.g_JobData.placeData[i].Pos.Org.r;
                                compInfo.LocID = Global.g_JobData.placeData[i].LocID;
                                compInfo.FeedNo = Global.g_JobData.placeData[i].FeedIndex;
                                break;
                            }
                        }

                        for (int a = 0; a < Global.g_JobData.dbinfoData.scsNo; a++)
                        {
                            if ((Global.g_JobData.partData[j].PackageName == Global.g_JobData.scsData[a].PackageName) && (Global.g_JobData.partData[j].PackageNo == Global.g_JobData.scsData[a].DBNo))
                            {
                                compInfo.index = Global.g_JobData.placeData[i].Index;
                                compInfo.partName = Global.g_JobData.placeData[i].Name;
                                compInfo.packageName = Global.g_JobData.partData[j].PackageName;
                                compInfo.compPosX = Global.g_JobData.placeData[i].Pos.Org.x;
                                compInfo.compPosY = Global.g_JobData.placeData[i].Pos.Org.y;
                                compInfo.compSizeWidth = Global.g_JobData.scsData[a].CLength;
                                compInfo.compSizeHeight = Global.g_JobData.scsData[a].Width;
                                compInfo.compAngle = Global.g_JobData.placeData[i].Pos.Org.r;
                                compInfo.LocID = Global.g_JobData.placeData[i].LocID;
                                compInfo.FeedNo = Global.g_JobData.placeData[i].FeedIndex;
                                break;
                            }
                        }

                        for (int a = 0; a < Global.g_JobData.dbinfoData.bgaNo; a++)
                        {
                            if ((Global.g_JobData.partData[j].PackageName == Global.g_JobData.bgaData[a].PackageName) && (Global.g_JobData.partData[j].PackageNo == Global.g_JobData.bgaData[a].DBNo))
                            {
                                compInfo.index = Global.g_JobData.placeData[i].Index;
                                compInfo.partName = Global.g_JobData.placeData[i].Name;
                                compInfo.packageName = Global.g_JobData.partData[j].PackageName;
                                compInfo.compPosX = Global.g_JobData.placeData[i].Pos.Org.x;
                                compInfo.compPosY = Global.g_JobData.placeData[i].Pos.Org.y;
                                compInfo.compSizeWidth = Global.g_JobData.bgaData[a].CLength;
                                compInfo.compSizeHeight = Global.g_JobData.bgaData[a].Width;
                                compInfo.compAngle = Global.g_JobData.placeData[i].Pos.Org.r;
                                compInfo.LocID = Global.g_JobData.placeData[i].LocID;
                                compInfo.FeedNo = Global.g_JobData.placeData[i].FeedIndex;
                                break;
                            }
                        }

                        for (int a = 0; a < Global.g_JobData.dbinfoData.cnnNo; a++)
                        {
                            if ((Global.g_JobData.partData[j].PackageName == Global.g_JobData.cnnData[a].PackageName) && (Global.g_JobData.partData[j].PackageNo == Global.g_JobData.cnnData[a].DBNo))
                            {
                                compInfo.index = Global.g_JobData.placeData[i].Index;
                                compInfo.partName = Global.g_JobData.placeData[i].Name;
                                compInfo.packageName = Global.g_JobData.partData[j].PackageName;
                                compInfo.compPosX = Global.g_JobData.placeData[i].Pos.Org.x;
                                compInfo.compPosY = Global.g_JobData.placeData[i].Pos.Org.y;
                                compInfo.compSizeWidth = Global.g_JobData.cnnData[a].CLength;
                                compInfo.compSizeHeight = Global.g_JobData.cnnData[a].Width;
                                compInfo.compAngle = Global.g_JobData.placeData[i].Pos.Org.r;
                                compInfo.LocID = Global.g_JobData.placeData[i].LocID;
                                compInfo.FeedNo = Global.g_JobData.placeData[i].FeedIndex;
                                break;
                            }
                        }

                        for (int a = 0; a < Global.g_JobData.dbinfoData.oddNo; a++)
                        {
                            if ((Global.g_JobData.partData[j].PackageName == Global.g_JobData.oddData[a].PackageName) && (Global.g_JobData.partData[j].PackageNo == Global.g_JobData.oddData[a].DBNo))
                            {
                                compInfo.index = Global.g_JobData.placeData[i].Index;
                                compInfo.partName = Global.g_JobData.placeData[i].Name;
                                compInfo.packageName = Global.g_JobData.partData[j].PackageName;
                                compInfo.compPosX = Global.g_JobData.placeData[i].Pos.Org.x;
                                compInfo.compPosY = Global.g_JobData.placeData[i].Pos.Org.y;
                                compInfo.compSizeWidth = Global.g_JobData.oddData[a].CLength;
                                compInfo.compSizeHeight = Global.g_JobData.oddData[a].Width;
                                compInfo.compAngle = Global.g_JobData.placeData[i].Pos.Org.r;
                                compInfo.LocID = Global.g_JobData.placeData[i].LocID;
                                compInfo.FeedNo = Global.g_JobData.placeData[i].FeedIndex;
                                break;
                            }
                        }

                        for (int a = 0; a < Global.g_JobData.dbinfoData.patternNo; a++)
                        {
                            if ((Global.g_JobData.partData[j].PackageName == Global.g_JobData.patternData[a].PackageName) && (Global.g_JobData.partData[j].PackageNo == Global.g_JobData.patternData[a].DBNo))
                            {
                                compInfo.index = Global.g_JobData.placeData[i].Index;
                                compInfo.partName = Global.g_JobData.placeData[i].Name;
                                compInfo.packageName = Global.g_JobData.partData[j].PackageName;
                                compInfo.compPosX = Global.g_JobData.placeData[i].Pos.Org.x;
                                compInfo.compPosY = Global.g_JobData.placeData[i].Pos.Org.y;
                                compInfo.compSizeWidth = Global.g_JobData.patternData[a].CLength;
                                compInfo.compSizeHeight = Global.g_JobData.patternData[a].Width;
                                compInfo.compAngle = Global.g_JobData.placeData[i].Pos.Org.r;
                                compInfo.LocID = Global.g_JobData.placeData[i].LocID;
                                compInfo.FeedNo = Global.g_JobData.placeData[i].FeedIndex;
                                break;
                            }
                        }

                    }                   
                }
                // The record is added even when nothing matched, so its fields stay at their
                // defaults.
                arDrawCompInfo.Add(compInfo);
            }
            
            return arDrawCompInfo;
        }

        /// <summary>
        /// Finds the first pick entry whose name equals place.Name and fills the record from place
        /// and that entry. The size comes from a query on the package database, in the table named
        /// by PackType and the row whose CODE is the package name. If no pick entry matches, no
        /// query runs and the record comes back with default values.
        /// </summary>
        public CompDrawInfo CompOneInfo(PlaceData place)
        {
            System.Data.DataTable dtTablePackage = new System.Data.DataTable();
            CompDrawInfo compInfo = new CompDrawInfo();
            for (int j = 0; j < Global.g_JobData.options.PickNo; j++)
            {
                if (place.Name == Global.g_JobData.pickData[j].Name)
                {
                    compInfo.index = place.Index;
                    compInfo.partName = place.Name;
                    compInfo.packageName = Global.g_JobData.pickData[j].PackageName;
                    compInfo.group = Global.g_JobData.pickData[j].Group;
                    compInfo.compPosX = place.Pos.Org.x;
                    compInfo.compPosY = place.Pos.Org.y;
                    compInfo.compAngle = place.Pos.Org.r;
                    compInfo.LocID = place.LocID;
                    compInfo.FeedNo = place.FeedIndex;

                    // Doubling ']' keeps the type name inside the bracketed table name, and
                    // doubling single quotes keeps the package name inside the string literal; for
                    // example, a name O'Ring becomes 'O''Ring'.
                    string strPackType = System.Convert.ToString(Global.g_JobData.pickData[j].PackType).Replace("]", "]]");
                    string strPackageName = System.Convert.ToString(Global.g_JobData.pickData[j].PackageName).Replace("'", "''");
                    string strQuery = "SELECT `SizeX`, `SizeY`, `SizeZ` FROM [" + strPackType + "] WHERE `CODE` = '" + strPackageName + "'";
                    // ExecuteReader fills dtTablePackage through the ref argument.
                    Global.g_DB.ExecuteReader(strQuery, Define.packageDB, ref dtTablePackage);
                    // Only the first row is read, so the query must return at least one row; SizeX
                    // becomes the width and SizeY the height.
                    compInfo.compSizeWidth = System.Convert.ToSingle(dtTablePackage.Rows[0]["SizeX"]);
                    compInfo.compSizeHeight = System.Convert.ToSingle(dtTablePackage.Rows[0]["SizeY"]);
                    break;
                }
            }

            // The table is disposed on both paths, whether or not a pick entry matched.
            dtTablePackage.Dispose();
            return compInfo;
        }

        /// <summary>
        /// Always returns two records, for MarkInfo[0] and MarkInfo[1], so MarkInfo must hold at
        /// least two entries. The records are numbered 0 and 1 and named Fiducial_0 and Fiducial_1,
        /// and each position is the mark's offset.
        /// </summary>
        public System.Collections.ArrayList FidInfos()
        {
            System.Collections.ArrayList arFidDrawInfoPoint = new System.Collections.ArrayList();
                        
            for (int i = 0; i < 2; i++)
            {
                FiducialDrawInfo fidDrawInfoPoint = new FiducialDrawInfo();
                fidDrawInfoPoint.index = i;
                fidDrawInfoPoint.Name = "Fiducial_"+i.ToString();
                fidDrawInfoPoint.PosX = Global.g_JobData.pcbData.MarkInfo[i].offset.x;
                fidDrawInfoPoint.PosY = Global.g_JobData.pcbData.MarkInfo[i].offset.y;
                fidDrawInfoPoint.MarkNo = Global.g_JobData.pcbData.MarkInfo[i].MarkNo;
               
                arFidDrawInfoPoint.Add(fidDrawInfoPoint);
            }

            return arFidDrawInfoPoint;            
        }        
    }

    /// <summary>
    /// One drawable component; a placement with no matching pick entry, or no match in the part and
    /// package tables, keeps null strings and zero numbers.
    /// </summary>
    public class CompDrawInfo
    {
        public int index; // 장착 순서
        public string group;//그룹이름
        public string partName; // 부품이름
        public string packageName; // 패키지 이름
        public float compPosX; // 부품 x좌표
        public float compPosY; // 부품 y좌표
        public float compSizeWidth; // 부품 x크기
        public float compSizeHeight; // 부품 y크기
        public float compAngle; // 부품 각도
        public string LocID; // 부품 위치지정
        /// <summary>
        /// FeedNo is copied from the placement's FeedIndex.
        /// </summary>
        public int FeedNo;
    }

    /// <summary>
    /// One drawable fiducial, filled by FidInfos with a zero-based index and the mark's offset as
    /// its position.
    /// </summary>
    public class FiducialDrawInfo
    {
        public int index; // 위치 인덱스
        public int MarkNo; // 마크 번호
        public float PosX; // x좌표
        public float PosY; // y좌표
        public string Name;
    }

    /// <summary>
    /// Like CFiducial, it only forwards its constructor arguments to CObjectPoint.
    /// </summary>
    public class CPCBOrigin : CObjectPoint
    {        
        public CPCBOrigin(string name, PointF p, float width, float height, float angle)
            : base(name, p, width, height, angle)
        {
        }
    }
}
