namespace Vector.CANalyzer.Wlan
{
    /// <summary>
    /// What the host application hands to the configuration dialog
    /// </summary>
    public interface IWlanApplication
    {
        /// <summary>
        /// The host's WLAN configuration
        /// </summary>
        WlanConfiguration WlanConfiguration { get; }
    }
}
