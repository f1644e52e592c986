namespace GarlaTra_reminder.Properties
{
    /// <summary>
    /// The program's settings. The subscriber's login and password are user-scoped and saved by the
    /// main window; the service addresses and the LAN host are application-scoped (App.config).
    /// </summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("")]
        public string setiLogin
        {
            get { return ((string)(this["setiLogin"])); }
            set { this["setiLogin"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("")]
        public string decriptpsw
        {
            get { return ((string)(this["decriptpsw"])); }
            set { this["decriptpsw"] = value; }
        }

        [System.Configuration.ApplicationScopedSetting()]
        [System.Configuration.DefaultSettingValue("http://127.0.0.1:8765/login")]
        public string apiUrl
        {
            get { return ((string)(this["apiUrl"])); }
        }

        [System.Configuration.ApplicationScopedSetting()]
        [System.Configuration.DefaultSettingValue("http://127.0.0.1:8765/notifications")]
        public string notifiUrl
        {
            get { return ((string)(this["notifiUrl"])); }
        }

        [System.Configuration.ApplicationScopedSetting()]
        [System.Configuration.DefaultSettingValue("http://127.0.0.1:8765/register")]
        public string regUrl
        {
            get { return ((string)(this["regUrl"])); }
        }

        [System.Configuration.ApplicationScopedSetting()]
        [System.Configuration.DefaultSettingValue("http://127.0.0.1:8765/pay")]
        public string payUrl
        {
            get { return ((string)(this["payUrl"])); }
        }

        [System.Configuration.ApplicationScopedSetting()]
        [System.Configuration.DefaultSettingValue("http://127.0.0.1:8765/credit")]
        public string creditUrl
        {
            get { return ((string)(this["creditUrl"])); }
        }

        [System.Configuration.ApplicationScopedSetting()]
        [System.Configuration.DefaultSettingValue("203.0.113.46")]
        public string lanHost
        {
            get { return ((string)(this["lanHost"])); }
        }
    }
}
