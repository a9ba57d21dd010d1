/*
 * Loads the resource set NorteVel.Language.LocalizationLib from the running assembly and looks
 * strings up by name; Initialize must run before GetString.
 */
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace NorteVel
{
    class GlobalLocalization
    {
        public static ResourceManager g_ResouceManager = null;

        public static void Initialize()
        {
            g_ResouceManager = new ResourceManager("NorteVel.Language.LocalizationLib", Assembly.GetExecutingAssembly());
        }

        public static string GetString(string resName)
        {
            string strRtn = string.Empty;
            try
            {
                // A missing key makes ResourceManager return null; any exception, such as a call
                // before Initialize, yields an empty string.
                strRtn = g_ResouceManager.GetString(resName);
            }
            catch
            {
            }
            return strRtn;
        }

    }
}
