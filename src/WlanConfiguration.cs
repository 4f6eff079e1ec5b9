namespace Vector.CANalyzer.Wlan
{
    /// <summary>
    /// The WLAN configuration that the dialog reads and saves
    /// </summary>
    public class WlanConfiguration
    {
        /// <summary>
        /// Initializes an empty configuration
        /// </summary>
        public WlanConfiguration()
        {
            AllDevices = new Device[0];
        }

        /// <summary>
        /// All configured device interfaces
        /// </summary>
        public Device[] AllDevices { get; set; }
    }
}
