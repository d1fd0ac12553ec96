/*
 * Per-user launcher settings: four on/off options and a language number, each kept in the
 * ApplicationSettingsBase store under its property name, with defaults written as strings in
 * attributes and converted to the property type.
 */
namespace Crysis_Wars_Launcher.Properties
{
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Default hands out this one instance, wrapped by Synchronized so that access from several
        /// threads is serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// User-scoped, so the value can change at run time and be saved per user; until something
        /// is saved, the default string is converted to a bool.
        /// </summary>
        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("True")]
        public bool use64bit
        {
            get
            {
                return ((bool)(this["use64bit"]));
            }
            set
            {
                this["use64bit"] = value;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("True")]
        public bool usedx10
        {
            get
            {
                return ((bool)(this["usedx10"]));
            }
            set
            {
                this["usedx10"] = value;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("True")]
        public bool useFalcon
        {
            get
            {
                return ((bool)(this["useFalcon"]));
            }
            set
            {
                this["useFalcon"] = value;
            }
        }

        /// <summary>
        /// The only option of the four that starts off.
        /// </summary>
        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("False")]
        public bool useBorderlessWindow
        {
            get
            {
                return ((bool)(this["useBorderlessWindow"]));
            }
            set
            {
                this["useBorderlessWindow"] = value;
            }
        }

        /// <summary>
        /// Stored as an int; the default -1 lies outside the 0 to 8 values of the Language enum.
        /// </summary>
        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("-1")]
        public int language
        {
            get
            {
                return ((int)(this["language"]));
            }
            set
            {
                this["language"] = value;
            }
        }
    }
}
