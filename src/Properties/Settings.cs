using System.Configuration;
using System.Drawing;

namespace BFDX.DP015.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [UserScopedSetting]
        [DefaultSettingValue("zh-CN")]
        public string Language
        {
            get
            {
                return (string)this["Language"];
            }
            set
            {
                this["Language"] = value;
            }
        }

        [UserScopedSetting]
        public Font EditFont
        {
            get
            {
                return (Font)this["EditFont"];
            }
            set
            {
                this["EditFont"] = value;
            }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ShowToolBar
        {
            get
            {
                return (bool)this["ShowToolBar"];
            }
            set
            {
                this["ShowToolBar"] = value;
            }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ShowStatusBar
        {
            get
            {
                return (bool)this["ShowStatusBar"];
            }
            set
            {
                this["ShowStatusBar"] = value;
            }
        }
    }
}
