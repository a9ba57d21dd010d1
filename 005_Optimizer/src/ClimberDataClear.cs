/*
 * Resets the shared Global.g_ClmJobData to an empty job by setting its header fields and emptying
 * every board, component, location, nozzle, feed and sequence list. Later steps such as
 * GetTotalFeederSlotCount therefore start from empty lists.
 */
using System.Windows.Forms;

namespace Optimizer
{
    class ClimberDataClear
    {
        public ClimberDataClear()
        {
    }
        ~ClimberDataClear()
        { 
        
        }
        public static void ClearJobData()
        {
            // These header fields are assigned rather than cleared, so a reset job still carries
            // these values.
            Global.g_ClmJobData.m_Version.versionNo = 5;
            Global.g_ClmJobData.m_Writer.writeType     = 1;

            Global.g_ClmJobData.arMachine.Clear();

            Global.g_ClmJobData.arBoard.Clear();

            Global.g_ClmJobData.arArray.Clear();

            Global.g_ClmJobData.arFid.Clear();

            Global.g_ClmJobData.arComp.Clear();

            Global.g_ClmJobData.arTrayComp.Clear();

            Global.g_ClmJobData.arLocation.Clear();

            Global.g_ClmJobData.arTrayLocation.Clear();

            Global.g_ClmJobData.arNoz.Clear();

            Global.g_ClmJobData.arFeed.Clear();
            
            Global.g_ClmJobData.arTF.Clear();

            Global.g_ClmJobData.arSeq.Clear();
        }
    }
}
