using System;
using System.Management;

namespace NorteVel
{
    /// <summary>
    /// Helpers shared by the job readers and the start-up: name-to-index lookups and the
    /// network share of the Shared folder.
    /// </summary>
    class Common
    {
        /// <summary>
        /// Index of a nozzle name in Define.NozzleType, compared without case (Define.NozzType_UP);
        /// a name not in the list gives notFound.
        /// </summary>
        public int GetNozzTypeIndex(string nozzle, int notFound)
        {
            if (nozzle == null)
                return notFound;

            int index = Array.IndexOf(Define.NozzType_UP, nozzle.Trim().ToUpper());
            if (index < 0 || index >= Define.NozzleType.Length)
                return notFound;
            return index;
        }

        /// <summary>
        /// Package polarity text ("True"/"False", any case) as PickData.Polarity: 1 or 0.
        /// </summary>
        public int GetPolarityIndex(string polarity)
        {
            if (polarity != null && polarity.Trim().ToUpper().Equals("TRUE"))
                return 1;
            return 0;
        }

        /// <summary>
        /// Shares folderPath on the network as shareName through WMI Win32_Share.Create. Returns
        /// true when the share was made; where WMI is missing the folder stays local.
        /// </summary>
        public static bool QshareFolder(string folderPath, string shareName, string description)
        {
            try
            {
                using (ManagementClass share = new ManagementClass("Win32_Share"))
                {
                    ManagementBaseObject inParams = share.GetMethodParameters("Create");
                    inParams["Description"] = description;
                    inParams["Name"] = shareName;
                    inParams["Path"] = folderPath;
                    inParams["Type"] = 0x0;     // disk drive
                    ManagementBaseObject outParams = share.InvokeMethod("Create", inParams, null);
                    return Convert.ToUInt32(outParams.Properties["ReturnValue"].Value) == 0;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Share " + shareName + " : " + ex.Message);
                return false;
            }
        }
    }
}
