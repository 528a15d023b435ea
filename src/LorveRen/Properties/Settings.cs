namespace LorveRen.Properties
{
    /// <summary>
    /// The program's user settings (the designer-made settings class is not part of the project).
    /// Holds only the setting its callers read.
    /// </summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("")]
        public string chamar_conf
        {
            get { return (string)this["chamar_conf"]; }
            set { this["chamar_conf"] = value; }
        }

        // Share roots that FrmFuncoes_personalizadas scans (its first commit named them by fixed
        // LAN addresses). They point at this machine unless the configuration file sets them.
        [System.Configuration.ApplicationScopedSetting()]
        [System.Configuration.DefaultSettingValue(@"\\localhost")]
        public string servidor_auditoria
        {
            get { return (string)this["servidor_auditoria"]; }
        }

        [System.Configuration.ApplicationScopedSetting()]
        [System.Configuration.DefaultSettingValue(@"\\localhost")]
        public string servidor_ciap
        {
            get { return (string)this["servidor_ciap"]; }
        }
    }
}
