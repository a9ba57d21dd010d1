/*
 * Gathers the distinct nozzle type numbers of all normal and tray components into
 * Global.g_OptNozzle and checks that there are at most six, the number of anchor holes
 * NozzleSolution fills.
 */
using System;

namespace Optimizer
{
    /// <summary>
    /// Nozzle Class
    /// </summary>
    class CNozzle
    {
        public CNozzle()
        {
        }

        public bool ChechMaxNozzle()
        {
            for (int i = 0; i < Global.g_ClmJobData.arComp.Count; i++)
            {
                ClmComponent clmComp = (ClmComponent)Global.g_ClmJobData.arComp[i];
               if(!Global.g_OptNozzle.Contains(clmComp.nozzleTypeNo))
               {
                   Global.g_OptNozzle.Add(clmComp.nozzleTypeNo);
               }
            }
            for (int i = 0; i < Global.g_ClmJobData.arTrayComp.Count; i++)
            {
                ClmComponent clmComp = (ClmComponent)Global.g_ClmJobData.arTrayComp[i];
                if (!Global.g_OptNozzle.Contains(clmComp.nozzleTypeNo))
                {
                    Global.g_OptNozzle.Add(clmComp.nozzleTypeNo);
                }
            }

            // With more than six, the user is told, the list is emptied and false is returned.
            // Otherwise the list is sorted ascending, which is the order NozzleSolution hands
            // types to anchors.
            if (Global.g_OptNozzle.Count > 6)
            {
                System.Windows.Forms.MessageBox.Show("노즐이 6개를 초과하였습니다.");
                Global.g_OptNozzle.Clear();
                return false;
            }
            Global.g_OptNozzle.Sort();
            return true;
        }
    }
}
