using System.Configuration;

namespace NorteVel
{
    /// <summary>
    /// User settings of the display: UI culture (Locale) and screen orientation (Display,
    /// "Horizontal" or "Vertical"), read at start-up by Main.
    /// </summary>
    sealed class Lang : ApplicationSettingsBase
    {
        private static Lang defaultInstance = (Lang)Synchronized(new Lang());

        public static Lang Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("en-US")]
        public string Locale
        {
            get { return (string)this["Locale"]; }
            set { this["Locale"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Horizontal")]
        public string Display
        {
            get { return (string)this["Display"]; }
            set { this["Display"] = value; }
        }
    }
}
