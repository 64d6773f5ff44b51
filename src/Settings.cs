using System.Configuration;

namespace JALBETIX.DP104.Properties
{
    /// <summary>The user's settings, kept between runs.</summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>The transmit offset in MHz that the channel panel applies, shared by all channels.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public decimal FrequencyOffset
        {
            get { return (decimal)this["FrequencyOffset"]; }
            set { this["FrequencyOffset"] = value; }
        }
    }
}
