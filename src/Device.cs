namespace Vector.CANalyzer.Wlan
{
    using System.Net;

    /// <summary>
    /// One interface of a WLAN device, as the configuration lists it
    /// </summary>
    public class Device
    {
        /// <summary>
        /// UDP port of the RSS control protocol
        /// </summary>
        public const int RssPort = 47011;

        /// <summary>
        /// State of a device as seen by the latest scan
        /// </summary>
        public enum Availability
        {
            /// <summary>found by the scan and free</summary>
            Available,
            /// <summary>found by the scan, but in use</summary>
            Unavailable,
            /// <summary>not found by the current scan</summary>
            NotAvailable
        }

        /// <summary>
        /// Create a device interface; the port is not kept, the RSS protocol always uses RssPort
        /// </summary>
        public Device(IPAddress address, int port, int interfaceNumber, string serial, int deviceType, bool hasGNSS)
        {
            mIPAddress = address;
            mInterfaceNumber = interfaceNumber;
            mSerial = serial;
            mDeviceType = deviceType;
            HasGNSS = hasGNSS;
            Available = Availability.NotAvailable;
        }

        /// <summary>
        /// Availability found by the latest scan
        /// </summary>
        public Availability Available { get; set; }

        /// <summary>
        /// Address of the device
        /// </summary>
        public IPAddress IPAddress
        {
            get
            {
                return mIPAddress;
            }
        }

        /// <summary>
        /// Interface number of the device, counted from 1
        /// </summary>
        public int InterfaceNumber
        {
            get
            {
                return mInterfaceNumber;
            }
        }

        /// <summary>
        /// Serial number the device reported; empty for a device added by hand
        /// </summary>
        public string Identity
        {
            get
            {
                return mSerial;
            }
        }

        /// <summary>
        /// Device type number as text
        /// </summary>
        public string DeviceTypeString
        {
            get
            {
                return mDeviceType.ToString();
            }
        }

        /// <summary>
        /// Address of the device as text
        /// </summary>
        public string IPAddressString
        {
            get
            {
                return mIPAddress.ToString();
            }
        }

        /// <summary>
        /// Does the device support satellite positioning
        /// </summary>
        public bool HasGNSS { get; set; }

        /// <summary>
        /// Default radio channel (0 = none)
        /// </summary>
        public int DefaultRadioChannel { get; set; }

        /// <summary>
        /// Default bandwidth (0 = none)
        /// </summary>
        public int DefaultBandwidth { get; set; }

        /// <summary>
        /// Default transmission power (0 = none)
        /// </summary>
        public int DefaultTxPower { get; set; }

        /// <summary>
        /// Default data rate (0 = none)
        /// </summary>
        public int DefaultDataRate { get; set; }

        /// <summary>
        /// Default MAC address of the interface (6 bytes), or null
        /// </summary>
        public byte[] DefaultMacId { get; set; }

        /// <summary>
        /// Application channel the interface is assigned to (0 = none)
        /// </summary>
        public int ApplicationChannel { get; set; }

        /// <summary>
        /// The same device is the same interface number at the same address
        /// </summary>
        public override bool Equals(object obj)
        {
            Device other = obj as Device;
            return (other != null) && mIPAddress.Equals(other.mIPAddress)
                && (mInterfaceNumber == other.mInterfaceNumber);
        }

        /// <summary>
        /// Hash code of address and interface number
        /// </summary>
        public override int GetHashCode()
        {
            return mIPAddress.GetHashCode() ^ mInterfaceNumber;
        }

        // address of the device
        private IPAddress mIPAddress;

        // interface number, counted from 1
        private int mInterfaceNumber;

        // serial number the device reported
        private string mSerial;

        // device type number
        private int mDeviceType;
    }
}
