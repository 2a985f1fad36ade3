namespace DM037_V2.Properties
{
    using System.CodeDom.Compiler;
    using System.Configuration;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    [CompilerGenerated, GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings) System.Configuration.SettingsBase.Synchronized(new Settings()));

        public static Settings Default =>
            defaultInstance;

        [DefaultSettingValue("10088"), UserScopedSetting, DebuggerNonUserCode]
        public int UDPPORT
        {
            get =>
                ((int) this["UDPPORT"]);
            set
            {
                this["UDPPORT"] = value;
            }
        }

        [DefaultSettingValue("True"), UserScopedSetting, DebuggerNonUserCode]
        public bool IfUSB
        {
            get =>
                ((bool) this["IfUSB"]);
            set
            {
                this["IfUSB"] = value;
            }
        }

        [DefaultSettingValue("English"), UserScopedSetting, DebuggerNonUserCode]
        public string Language
        {
            get =>
                ((string) this["Language"]);
            set
            {
                this["Language"] = value;
            }
        }

        [DefaultSettingValue("192.168.20.150"), DebuggerNonUserCode, UserScopedSetting]
        public string UDPIP
        {
            get =>
                ((string) this["UDPIP"]);
            set
            {
                this["UDPIP"] = value;
            }
        }

        [DefaultSettingValue(""), DebuggerNonUserCode, UserScopedSetting]
        public string DataPath
        {
            get =>
                ((string) this["DataPath"]);
            set
            {
                this["DataPath"] = value;
            }
        }

        [DefaultSettingValue(""), DebuggerNonUserCode, UserScopedSetting]
        public string FontLibFile
        {
            get =>
                ((string) this["FontLibFile"]);
            set
            {
                this["FontLibFile"] = value;
            }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("")]
        public string FrequencyFile
        {
            get =>
                ((string) this["FrequencyFile"]);
            set
            {
                this["FrequencyFile"] = value;
            }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("")]
        public string FileDataPath
        {
            get =>
                ((string) this["FileDataPath"]);
            set
            {
                this["FileDataPath"] = value;
            }
        }

        [DefaultSettingValue(""), UserScopedSetting, DebuggerNonUserCode]
        public string UpdatePath
        {
            get =>
                ((string) this["UpdatePath"]);
            set
            {
                this["UpdatePath"] = value;
            }
        }

        [DebuggerNonUserCode, DefaultSettingValue("False"), UserScopedSetting]
        public bool IDIncrement
        {
            get =>
                ((bool) this["IDIncrement"]);
            set
            {
                this["IDIncrement"] = value;
            }
        }

        [DebuggerNonUserCode, UserScopedSetting, DefaultSettingValue("")]
        public string LastModel
        {
            get =>
                ((string) this["LastModel"]);
            set
            {
                this["LastModel"] = value;
            }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("")]
        public string LastRange
        {
            get =>
                ((string) this["LastRange"]);
            set
            {
                this["LastRange"] = value;
            }
        }

        [DefaultSettingValue("0"), UserScopedSetting, DebuggerNonUserCode]
        public double FrequencyOffset
        {
            get =>
                ((double) this["FrequencyOffset"]);
            set
            {
                this["FrequencyOffset"] = value;
            }
        }

        [DefaultSettingValue("0"), DebuggerNonUserCode, UserScopedSetting]
        public int BatchLastModel
        {
            get =>
                ((int) this["BatchLastModel"]);
            set
            {
                this["BatchLastModel"] = value;
            }
        }

        [DebuggerNonUserCode, DefaultSettingValue("0"), UserScopedSetting]
        public int LastChip
        {
            get =>
                ((int) this["LastChip"]);
            set
            {
                this["LastChip"] = value;
            }
        }
    }
}
