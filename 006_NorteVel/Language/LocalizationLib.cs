/*
 * Gives lazy access to the compiled LocalizationLib resources. The ResourceManager is created on
 * the first read of the property and reused afterwards, bound to the resource name
 * NorteVel.Language.LocalizationLib in this assembly.
 */
using System.Resources;

namespace NorteVel.Language
{
    /// <summary>
    /// The program's message texts (LocalizationLib.resx), read through GlobalLocalization.
    /// </summary>
    class LocalizationLib
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("NorteVel.Language.LocalizationLib", typeof(LocalizationLib).Assembly);
                return resourceMan;
            }
        }
    }
}
