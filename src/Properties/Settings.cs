using System.Configuration;

namespace Obsalin.Properties
{
    public sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>The site's main address; the program's .config file can point it elsewhere.</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("https://www.realproperty.pk")]
        public string UrlUtama => (string)this["UrlUtama"];
    }
}
