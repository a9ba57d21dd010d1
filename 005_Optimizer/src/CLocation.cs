/*
 * Prepares the per-placement data the optimizer reads. It converts each placement's board-local
 * position to machine coordinates and measures its distance from the first part camera. It then
 * totals counts and distances per component and builds distance-sorted placement lists in Global.
 * Normal and tray parts go through parallel methods, one set over arLocation/arComp and one over
 * arTrayLocation/arTrayComp. The steps must run in order: coordinates, then camera distances, then
 * place counts and sorted lists, because each step reads what the previous one wrote into the
 * shared ClmLocation objects.
 */
using System;
using System.Collections;

namespace Optimizer
{
    class CLocation
    {
        /// <summary>
        /// Offsets cached by the two coordinate methods; both overwrite all four fields before
        /// using them, so no value carries over between calls.
        /// </summary>
        private float PCBFixX;
        private float PCBFixY;
        private float PCBOrgX;
        private float PCBOrgY;

        /// <summary>
        /// 실장 좌표 계산
        /// </summary>
        public void SetMachineTransCoordinate()
        {
            // Only the first board and the first machine PCB entry are read, so every placement in
            // the loop gets the same offset.
            ClmBoard clmBoard = (ClmBoard)Global.g_ClmJobData.arBoard[0];
            PCBOrgX = clmBoard.org.x;
            PCBOrgY = clmBoard.org.y;


            LCFPCBBase lcPcb = (LCFPCBBase)Global.g_MachineData.m_ArPCB[0];
            PCBFixX = lcPcb.frontPCBORG.x;
            PCBFixY = lcPcb.frontPCBORG.y;

            for (int i = 0; i < Global.g_ClmJobData.arLocation.Count; i++)
            {
                ClmLocation clmloc = (ClmLocation)Global.g_ClmJobData.arLocation[i];
                // The machine position is the sum of the machine PCB origin, the board origin and
                // the local position: fix (100, 50), org (10, 5) and pos (3, 4) give transPos
                // (113, 59).
                clmloc.transPos.x = PCBFixX + PCBOrgX + clmloc.pos.x;
                clmloc.transPos.y = PCBFixY + PCBOrgY + clmloc.pos.y;

                //test
                Console.WriteLine(clmloc.partName + " = ( X : " + clmloc.transPos.x.ToString() + " , Y : " + clmloc.transPos.y.ToString());
            }
        }

        /// <summary>
        /// Tray Part 실장 좌표 계산
        /// </summary>
        public void SetMachineTransTrayCoordinate()
        {
            // Same transform as SetMachineTransCoordinate, applied to the tray placement list and
            // without console output.
            ClmBoard clmBoard = (ClmBoard)Global.g_ClmJobData.arBoard[0];
            PCBOrgX = clmBoard.org.x;
            PCBOrgY = clmBoard.org.y;


            LCFPCBBase lcPcb = (LCFPCBBase)Global.g_MachineData.m_ArPCB[0];
            PCBFixX = lcPcb.frontPCBORG.x;
            PCBFixY = lcPcb.frontPCBORG.y;

            for (int i = 0; i < Global.g_ClmJobData.arTrayLocation.Count; i++)
            {
                ClmLocation clmloc = (ClmLocation)Global.g_ClmJobData.arTrayLocation[i];
                clmloc.transPos.x = PCBFixX + PCBOrgX + clmloc.pos.x;
                clmloc.transPos.y = PCBFixY + PCBOrgY + clmloc.pos.y;
            }
        }

        /// <summary>
        /// Part Camera Inspection distance calculation
        /// </summary>
        public void InspectionCameraDistance()
        {
      
            // Only camera 0 is used. Each distance runs from the camera position to the
            // placement's transPos, so SetMachineTransCoordinate must run first or the distance
            // uses whatever transPos held before.
            System.Drawing.PointF lcCameraPt = new System.Drawing.PointF();

            LCFCamera lcCamera = (LCFCamera)Global.g_MachineData.m_ArCamera[0];
            lcCameraPt.X = lcCamera.cameraPos.x;
            lcCameraPt.Y = lcCamera.cameraPos.y;

            //일반 Part
            for (int i = 0; i < Global.g_ClmJobData.arLocation.Count; i++)
            {
                ClmLocation clmloc = (ClmLocation)Global.g_ClmJobData.arLocation[i];
                clmloc.camInsepctDistance = Global.LocateDistancePointToPoint(lcCameraPt, new System.Drawing.PointF(clmloc.transPos.x, clmloc.transPos.y));

                //test
                Console.WriteLine(clmloc.partName + " Distance : " + clmloc.camInsepctDistance.ToString());
            }
        }

        /// <summary>
        /// Tray Part Camera Inspection distance calculation
        /// </summary>
        public void InspectionTrayCameraDistance()
        {
            // Tray counterpart; it needs SetMachineTransTrayCoordinate to have filled transPos
            // first.
            System.Drawing.PointF lcCameraPt = new System.Drawing.PointF();

            LCFCamera lcCamera = (LCFCamera)Global.g_MachineData.m_ArCamera[0];
            lcCameraPt.X = lcCamera.cameraPos.x;
            lcCameraPt.Y = lcCamera.cameraPos.y;

            //Tray part
            for (int i = 0; i < Global.g_ClmJobData.arTrayLocation.Count; i++)
            {
                ClmLocation clmloc = (ClmLocation)Global.g_ClmJobData.arTrayLocation[i];
                clmloc.camInsepctDistance = Global.LocateDistancePointToPoint(lcCameraPt, new System.Drawing.PointF(clmloc.transPos.x, clmloc.transPos.y));
            }
        }

        /// <summary>
        /// Feeder 별 부품 갯수 "mountCount" 변수에 설정
        /// </summary>
        public void SetPlaceCount()
        {
            // mountCount and distance are recomputed for each normal component from the current
            // locations, so the camera distances must already be set.
            for (int i = 0; i < Global.g_ClmJobData.arComp.Count; i++)
            {
                ClmComponent clmComp = (ClmComponent)Global.g_ClmJobData.arComp[i];
                // Set to the number of locations that place this part, so each call gives the
                // same count.
                clmComp.mountCount = MountCount(Global.g_ClmJobData.arLocation, clmComp.partName);

                // distance is the summed camera distance of all this part's placements: two
                // placements at 10 and 15 give 25.
                clmComp.distance = MountDistance(clmComp.partName, clmComp.feederType);
            }

            //test
            for (int i = 0; i < Global.g_ClmJobData.arComp.Count; i++)
            {
                ClmComponent clmComp = (ClmComponent)Global.g_ClmJobData.arComp[i];
                Console.WriteLine(clmComp.partName + " Mount Count : " + clmComp.mountCount.ToString() + " // Dist = " + clmComp.distance.ToString());
            }
        }

        /// <summary>
        /// Tray Feeder 별 부품 갯수 "mountCount" 변수에 설정
        /// </summary>
        public void SetTrayPlaceCount()
        {
            // Counts come from the tray locations, but MountDistance picks its list by the
            // component's feederType, not by which list the component came from.
            for (int i = 0; i < Global.g_ClmJobData.arTrayComp.Count; i++)
            {
                ClmComponent clmComp = (ClmComponent)Global.g_ClmJobData.arTrayComp[i];
                clmComp.mountCount = MountCount(Global.g_ClmJobData.arTrayLocation, clmComp.partName);

                clmComp.distance = MountDistance(clmComp.partName, clmComp.feederType);
            }
        }

        /// <summary>
        /// Feeder 별 Mount DIstance 계산 (ORG -> Feeder) List에 설정
        /// </summary>
        /// <summary>
        /// How many of the locations place the part.
        /// </summary>
        private int MountCount(ArrayList locations, string partName)
        {
            // Names are compared with exact string equality; an empty list or a name that never
            // matches gives 0.
            int count = 0;
            for (int i = 0; i < locations.Count; i++)
            {
                if (((ClmLocation)locations[i]).partName == partName)
                    count++;
            }
            return count;
        }

        /// <summary>
        /// type 0 sums over normal locations and any other value sums over tray locations; a name
        /// that never matches returns 0.
        /// </summary>
        private float MountDistance(string partName, int type)
        {
            float dDistance = 0;

            //일반 Part
            if (type == 0)
            {
                for (int i = 0; i < Global.g_ClmJobData.arLocation.Count; i++)
                {
                    ClmLocation clmLoc = (ClmLocation)Global.g_ClmJobData.arLocation[i];
                    if (clmLoc.partName == partName)
                    {
                        dDistance += clmLoc.camInsepctDistance;
                    }
                }
            }

            //Tray
            else
            {
                for (int i = 0; i < Global.g_ClmJobData.arTrayLocation.Count; i++)
                {
                    ClmLocation clmLoc = (ClmLocation)Global.g_ClmJobData.arTrayLocation[i];
                    if (clmLoc.partName == partName)
                    {
                        dDistance += clmLoc.camInsepctDistance;
                    }
                }
            }
            return dDistance;
        }

        /// <summary>
        /// Rebuilds g_PlaceLocSort from scratch with one entry per normal placement, nearest to the
        /// camera first. Entries carry the board-local pos, not transPos, and SearchPlace later
        /// matches them back to ClmLocation by that pos.
        /// </summary>
        public void SetLocationSort()
        {
            Global.g_PlaceLocSort.Clear();

            for (int i = 0; i < Global.g_ClmJobData.arLocation.Count; i++)
            {
                ClmLocation clmLoc = (ClmLocation)Global.g_ClmJobData.arLocation[i];
                Global.g_PlaceLocSort.Add(new LocationDistance(clmLoc.camInsepctDistance, clmLoc.partName, new System.Drawing.PointF(clmLoc.pos.x, clmLoc.pos.y), clmLoc.locName));
            }
            // List.Sort is not stable, so placements with equal distance may come out in any
            // order.
            Global.g_PlaceLocSort.Sort(delegate(LocationDistance AList, LocationDistance BList)
            { return AList.distance.CompareTo(BList.distance); });

            //test
            foreach (LocationDistance locDist in Global.g_PlaceLocSort)
            {
                Console.WriteLine(locDist.partName + " 좌표 소트 : " + locDist.distance.ToString());
            }
        }

        /// <summary>
        /// Tray counterpart that fills g_TrayPlaceLocSort, which OptTrayPlaceData reads.
        /// </summary>
        public void SetTrayLocationSort()
        {
            Global.g_TrayPlaceLocSort.Clear();

            for (int i = 0; i < Global.g_ClmJobData.arTrayLocation.Count; i++)
            {
                ClmLocation clmLoc = (ClmLocation)Global.g_ClmJobData.arTrayLocation[i];
                Global.g_TrayPlaceLocSort.Add(new LocationDistance(clmLoc.camInsepctDistance, clmLoc.partName, new System.Drawing.PointF(clmLoc.pos.x, clmLoc.pos.y), clmLoc.locName));
            }

            Global.g_TrayPlaceLocSort.Sort(delegate(LocationDistance AList, LocationDistance BList)
            { return AList.distance.CompareTo(BList.distance); });
        }
    }
    /// <summary>
    /// 최적화 부품 정보 저장
    /// </summary>
    class LocationDistance
    {
        /// <summary>
        /// partName, location and locID together identify the source ClmLocation when results are
        /// mapped back; distance is only the sort key.
        /// </summary>
        public string partName { get; set; }
        public float distance { get; set; }
        public System.Drawing.PointF location {get; set; }
        public string locID { get; set; }

        public LocationDistance(float nDistance, string nPart, System.Drawing.PointF nLocation, string nLocID)
        {
            this.partName = nPart;
            this.distance = nDistance;
            this.location = nLocation;
            this.locID = nLocID;
        }
    }

    /// <summary>
    /// 최적화 실장 좌표 이름 정보 저장
    /// </summary>
    class OptPlace
    {
        /// <summary>
        /// Same identity fields without the distance; the order of these entries in
        /// g_OptimizerPlaceData is the solved placement order.
        /// </summary>
        public string partName { get; set; }
        public System.Drawing.PointF location { get; set; }
        public string locID { get; set; }

        public OptPlace(string nPart, System.Drawing.PointF nLoc, string nLocID)
        {
            this.partName = nPart;
            this.location = nLoc;
            this.locID = nLocID;
        }
    }
}
