/*
 * Rebuilds sorted global work lists from the component lists in Global.g_ClmJobData. The size
 * methods wrap each component's Z height, part name and nozzle type in PickHeightData and order
 * them by ascending height. The count methods wrap mount count, part name, distance and a slot
 * count from CFeeder.GetAssignmentSlotCount in PickCountData and order them by descending
 * distance. Non-tray components fill one pair of lists and tray components another, and only the
 * non-tray methods print their result to the console.
 */
using System;

namespace Optimizer
{
    class CComponet
    {
        public CComponet()
        {

        }

        public void CompSizeZSort()
        {
            // Clearing first means each call rebuilds the list from the current job data instead
            // of appending duplicates.
            Global.g_PickSizeSort.Clear();
            for(int i = 0;i<Global.g_ClmJobData.arComp.Count;i++)
            {
                // arComp is an untyped ArrayList; an element that is not a ClmComponent makes this
                // cast throw InvalidCastException.
                ClmComponent comp = (ClmComponent)Global.g_ClmJobData.arComp[i];
                Global.g_PickSizeSort.Add(new PickHeightData(comp.size.Z, comp.partName,comp.nozzleTypeNo,false));
            }
            // List.Sort is not stable, so parts of equal height may land in either order; heights
            // 1.2, 0.5, 1.2 become 0.5, 1.2, 1.2 with the two 1.2 entries in no fixed order.
            Global.g_PickSizeSort.Sort(
            delegate (PickHeightData AList, PickHeightData BList) {
                return AList.SizeZ.CompareTo(BList.SizeZ);
            }
            );
            foreach (PickHeightData pickdata in Global.g_PickSizeSort)
            {
                Console.WriteLine(pickdata.partName + " Z축 : "+pickdata.SizeZ.ToString() + " // Nozzle ID : "+pickdata.nozzle.ToString());
            }




        }

        public void TrayCompSizeZSort()
        {
            Global.g_TrayPickSizeSort.Clear();
            for (int i = 0; i < Global.g_ClmJobData.arTrayComp.Count; i++)
            {
                ClmComponent comp = (ClmComponent)Global.g_ClmJobData.arTrayComp[i];
                Global.g_TrayPickSizeSort.Add(new PickHeightData(comp.size.Z, comp.partName, comp.nozzleTypeNo, false));
            }
            Global.g_TrayPickSizeSort.Sort(
            delegate (PickHeightData AList, PickHeightData BList) {
                return AList.SizeZ.CompareTo(BList.SizeZ);
            }
            );
        }


        public void CompCountSort()
        {
            Global.g_PlaceDistanceSort.Clear();
            for (int i = 0; i < Global.g_ClmJobData.arComp.Count; i++)
            {
                ClmComponent comp = (ClmComponent)Global.g_ClmJobData.arComp[i];
                // The slot count is looked up by feeder ID once per component, when the list is
                // built, and stored in the entry.
                Global.g_PlaceDistanceSort.Add(new PickCountData(comp.mountCount, comp.partName, comp.distance,CFeeder.GetAssignmentSlotCount(comp.feederID)));
            }
            // Comparing B to A gives descending distance: distances 3, 10, 7 sort to 10, 7, 3.
            // Despite the method name, placeCount does not affect the order; it is only carried
            // along and printed.
            Global.g_PlaceDistanceSort.Sort(
            delegate (PickCountData AList, PickCountData BList) {
                return BList.distance.CompareTo(AList.distance);
            }
            );
            foreach (PickCountData pickdata in Global.g_PlaceDistanceSort)
            {
                Console.WriteLine(pickdata.partName + " : " + pickdata.placeCount.ToString());
            }
        }

        public void TrayCompCountSort()
        {
            Global.g_TrayPlaceDistanceSort.Clear();
            for (int i = 0; i < Global.g_ClmJobData.arTrayComp.Count; i++)
            {
                ClmComponent comp = (ClmComponent)Global.g_ClmJobData.arTrayComp[i];
                Global.g_TrayPlaceDistanceSort.Add(new PickCountData(comp.mountCount, comp.partName, comp.distance, CFeeder.GetAssignmentSlotCount(comp.feederID)));
            }
            // Same descending-distance order as CompCountSort, applied to the tray list and not
            // printed.
            Global.g_TrayPlaceDistanceSort.Sort(
            delegate (PickCountData AList, PickCountData BList) {
                return BList.distance.CompareTo(AList.distance);
            }
            );
        }

    }

    class PickCountData
    {
        public string partName { get; set; }
        public int placeCount { get; set; }
        public float distance { get; set; }
        public int slotCount {get; set; }

        public PickCountData(int nCount, string nPart, float nDist,int nSlot)
        {
            partName = nPart;
            placeCount = nCount;
            distance = nDist;
            slotCount = nSlot;
        }
    }

    class PickHeightData
    {
        public string partName { get; set; }
        public float SizeZ { get; set; }
        public int nozzle { get; set; }
        /// <summary>
        /// Every construction in this file passes false for opt.
        /// </summary>
        public bool opt { get; set; }

        public PickHeightData(float nSize, string nPart,int nNozzle,bool nOpt)
        {
            partName = nPart;
            SizeZ = nSize;
            nozzle = nNozzle;
            opt = nOpt;
        }
        
    }

    class OptFeeder
    {
        public string partName { get; set; }
        public int feederNo { get; set; }

        public OptFeeder(int nFeed, string nPart)
        {
            partName = nPart;
            feederNo = nFeed;
        }
    }


    class FeederDistance
    {
        public int feederNo { get; set; }
        public float distance { get; set; }

        public FeederDistance(float nDistance,int nFeederNo)
        {
            feederNo = nFeederNo;
            distance = nDistance;
        }
    }
}
