/*
 * Constructing an instance calls ReadMachineConfig, which opens Optimizer.lcf in the application's
 * startup folder through a new local CLCFFile.
 */
using System.Windows.Forms;

namespace Optimizer
{
    class CMachineConfig
    {
        string lcfFilePath = Application.StartupPath + "\\Optimizer.lcf";

        public CMachineConfig()
        {
            ReadMachineConfig();

        }
        ~CMachineConfig() { }
        public void ReadMachineConfig()
        {
            CLCFFile lcf = new CLCFFile();
            lcf.OpenFile(lcfFilePath);

        }

       
    }
}
