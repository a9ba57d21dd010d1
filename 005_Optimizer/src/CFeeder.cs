/*
 * Computes feeder-slot geometry and capacity checks from the shared Global machine and job data.
 * InspectionCameraDistance measures the first camera's distance to 20 slot positions and stores
 * them nearest first in Global.g_FeederSlotDistance. InspectionTrayCameraDistance adds fixed
 * entries to the tray list. Both methods only append, so calling either one twice duplicates its
 * entries. GetTotalFeederSlotCount adds up each job component's slot width from
 * GetAssignmentSlotCount into Global.g_FeederSlotCount and rejects jobs over the limits.
 */
using System;
using System.Drawing;

namespace Optimizer
{
    class CFeeder
    {
        public CFeeder()
        {

        }
        ~CFeeder()
        {

        }
        void PartDivide()
        {

        }
        public void InspectionCameraDistance()
        {
            LCFCamera     pCamera = (LCFCamera)(Global.g_MachineData.m_ArCamera[0]);
            LCFFeederBase pFBase  = (LCFFeederBase)(Global.g_MachineData.m_ArFeederBase[0]);

            PointF camera_Point = new PointF(pCamera.cameraPos.x, pCamera.cameraPos.y);
            PointF FB_orign     = new PointF(pFBase.frontLaneORG.x, pFBase.frontLaneORG.y);

            // Slot positions run along X at a pitch of 16 from the front lane origin. For example,
            // i = 2 gives origin.X + 32 and is recorded as feeder number 3.
            for (int i = 0; i < 20; i++)
            {
                Global.g_FeederSlotDistance.Add(new FeederDistance(Global.LocateDistancePointToPoint(camera_Point, new PointF(FB_orign.X + 16 * (i), FB_orign.Y)), i + 1));
            }

            // The sort is ascending by distance, so the nearest slot comes first. The list is
            // never cleared here, so entries from earlier calls are sorted in as well.
            Global.g_FeederSlotDistance.Sort((FeederDistance AList, FeederDistance BList) => AList.distance.CompareTo(BList.distance));

            foreach (FeederDistance em in Global.g_FeederSlotDistance)
            {
                System.Console.WriteLine(em.feederNo.ToString() + " : " + em.distance.ToString());
            }
        }
        /// <summary>
        /// The values are fixed and appended without clearing the list first.
        /// </summary>
        public void InspectionTrayCameraDistance()
        {
            Global.g_TrayFeederSlotDistance.Add(new FeederDistance(1, 106));
            Global.g_TrayFeederSlotDistance.Add(new FeederDistance(2, 103));
            Global.g_TrayFeederSlotDistance.Add(new FeederDistance(3, 105));
            Global.g_TrayFeederSlotDistance.Add(new FeederDistance(4, 102));
            Global.g_TrayFeederSlotDistance.Add(new FeederDistance(5, 104));
            Global.g_TrayFeederSlotDistance.Add(new FeederDistance(6, 101));
        }
        public bool GetTotalFeederSlotCount()
        {
            // The total is reset first so that repeated calls do not accumulate.
            Global.g_FeederSlotCount = 0;
            for (int i = 0; i < Global.g_ClmJobData.arComp.Count; i++)
            {
                ClmComponent pComponent = (ClmComponent)(Global.g_ClmJobData.arComp[i]);

                Global.g_FeederSlotCount += GetAssignmentSlotCount(pComponent.feederID);
            }

            // For example, ten 24mm components count 2 slots each for a total of 20, which passes;
            // one more such component fails.
            if (Global.g_FeederSlotCount > 20)
            {
                System.Windows.Forms.MessageBox.Show("피더가 20개를 넘습니다.");
                return false;
            }

            // Tray limits count components, not slot widths, and are checked only after the reel
            // total passes.
            if (Global.g_ClmJobData.arTrayComp.Count > 6)
            {
                System.Windows.Forms.MessageBox.Show("Tray 피더가 6개를 넘습니다.");
                return false;
            }

            return true;
        }

        static public int GetAssignmentSlotCount(int index)
        {
            int slot = 0;

            LCFFeeder pFeeder = null;

            for (int i = 0; i < Global.g_MachineData.m_ArFeeder.Count; i++)
            {
                LCFFeeder pCandidate = (LCFFeeder)(Global.g_MachineData.m_ArFeeder[i]);

                if (pCandidate.feederNo == index) { pFeeder = pCandidate; break; }
            }

            // When no feeder number matches, pFeeder stays null and the default case counts one
            // slot. An unlisted name also counts one slot.
            switch (pFeeder == null ? null : pFeeder.feederName)
            {
                case "8mm":  slot = 1; break;
                case "12mm":
                case "16mm":
                case "24mm": slot = 2; break;
                case "32mm": slot = 3; break;
                case "44mm": slot = 4; break;
                case "56mm": slot = 5; break;
                case "72mm": slot = 6; break;
                case "88mm": slot = 7; break;
                default : slot = 1; break;
            }

            return slot;
        }
    }
}
