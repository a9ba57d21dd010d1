/*
 * Holds shared optimizer state as public static fields: loaded job and machine data, slot and
 * location sort lists, optimizer pick and place output, counters, and a point distance helper.
 * Because every member is static, one copy is shared by all callers, and contents persist until
 * reassigned or cleared.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;

namespace Optimizer
{
    class Global
    {
        /// <summary>
        /// Starts null, so a read before assignment finds no job data.
        /// </summary>
        static public CJobData  g_ClmJobData = null;
        static public CMachineData g_MachineData = null;
        /// <summary>
        /// Six entries, matching g_UseAnc and the span from ANCHOLE.SATRT (1) to ANCHOLE.END (6).
        /// </summary>
        static public int[]     g_AncHole = new int[6];
        static public List<FeederDistance>  g_FeederSlotDistance = new List<FeederDistance>();
        static public List<FeederDistance>  g_TrayFeederSlotDistance = new List<FeederDistance>();
        static public List<PickHeightData>  g_PickSizeSort = new List<PickHeightData>();
        static public List<PickHeightData>  g_TrayPickSizeSort = new List<PickHeightData>();
        static public List<PickCountData>   g_PlaceDistanceSort = new List<PickCountData>();
        static public List<PickCountData>   g_TrayPlaceDistanceSort = new List<PickCountData>();
        static public List<OptFeeder>       g_OptimizerPickData = new List<OptFeeder>();
        static public List<LocationDistance>  g_PlaceLocSort = new List<LocationDistance>();
        static public List<LocationDistance>  g_TrayPlaceLocSort = new List<LocationDistance>();
        static public List<OptPlace>        g_OptimizerPlaceData = new List<OptPlace>();
        static public ArrayList             g_OptNozzle = new ArrayList();
        static public int   g_FeederSlotCount = 0;
        static public int   g_NozzleCount = 0;
        /// <summary>
        /// Every one of the six entries starts at 1.
        /// </summary>
        static public int[] g_UseAnc = new int[] { 1, 1, 1, 1, 1, 1 };
        static public ArrayList g_UnUseFeederSlot = new ArrayList();

        static public float LocateDistancePointToPoint(PointF APoint, PointF BPoint)
        {
            // Euclidean distance computed in double and narrowed to float; for (0,0) and (3,4) it
            // gives sqrt(9+16) = 5.
            return (float)Math.Sqrt(Math.Pow(APoint.X - BPoint.X, 2) + Math.Pow(APoint.Y - BPoint.Y, 2));
        }
    }
}
