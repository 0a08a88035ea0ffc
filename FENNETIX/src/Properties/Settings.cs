/*
 * Gives the program one shared settings instance, and Conn reads the database connection from
 * configuration.
 */
namespace FENNETIX.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so its members lock when used from several threads.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The database the screens work on, from the applicationSettings section of App.config.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=FENNETIX.db")]
        public string Conn
        {
            // Returns the configured value, or the default declared above when App.config holds
            // none.
            get { return ((string)(this["Conn"])); }
        }
    }
}
