namespace Vector.CANalyzer.Wlan
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;

    /// <summary>
    /// Management object for the local processing of a scan request
    /// </summary>
    public class DeviceScanner
    {
        /// <summary>
        /// Gets a value indicating if the scan process is still running
        /// </summary>
        public bool IsSearching
        {
            get
            {
                // basically the scan operation is still running, if there are any
                // client objects available
                return (mClients != null);
            }
        }

        /// <summary>
        /// Detected communication units
        /// </summary>
        public Device[] DetectedCommUnits
        {
            get
            {
                Device[] result = null;

                if (mClients != null)
                {
                    // The lock is on the client array, so it only orders callers that lock the
                    // same array; Receive and StopSearch take no lock.
                    lock (mClients)
                    {
                        // The array is sized before the inner check, so a scan stopped meanwhile
                        // gives an empty array of the right length instead of null.
                        result = new Device[mDetectedUnits.Count];
                        if ((mClients != null) && (mDetectedUnits != null))
                        {
                            mDetectedUnits.CopyTo(result);
                        }
                    }
                }

                // Null when no scan is running, even if devices were found by an earlier scan.
                return result;
            }
        }

        /// <summary>
        /// Shutdown a device
        /// </summary>
        public bool ShutdownDevice(Device device)
        {
            try
            {
                using (UdpClient client = new UdpClient())
                {
                    // The halt command needs 16 header bytes plus 4, so a capacity of 100 leaves
                    // ample room.
                    RssPacket packet = new RssPacket(100);
                    packet.Init();
                    packet.AddCommand(RssPacket.Command.Halt);
                    // The client is created without a bind, so the system chooses the outgoing
                    // interface and port.
                    client.Send(packet.Data, packet.DataLength, new IPEndPoint(device.IPAddress, Device.RssPort));
                }
            }
            catch (SocketException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Cancel scan request
        /// </summary>
        /// <returns>true if search is stopped, false if there was no scan request ongoing</returns>
        public bool StopSearch()
        {
            if (IsSearching)
            {
                // close all the client objects ...
                foreach (UdpClient client in mClients)
                {
                    client.Close();
                }
                // ... and invalidate the list
                mClients = null;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Initiate a scan request
        /// </summary>
        /// <returns>true if successful, false if the network create and send operation failed</returns>
        public bool StartSearch()
        {
            if (!IsSearching)
            {
                // NetworkInterface class gives us status information for all interfaces
                var interfaces = NetworkInterface.GetAllNetworkInterfaces();

                // create new list from scratch
                mDetectedUnits = new List<Device>();

                // create a list of active network cards
                var activeClients = new List<UdpClient>();

                // examine each interface separately
                foreach (NetworkInterface net in interfaces)
                {
                    // ignore interfaces with operational status other than UP
                    if (net.OperationalStatus == OperationalStatus.Up)
                    {
                        // get IP properties
                        var ipProperties = net.GetIPProperties();

                        // ignore interfaces with no IP address
                        if (ipProperties.UnicastAddresses.Count > 0)
                        {
                            // loop all unicast addresses
                            foreach (UnicastIPAddressInformation uip in ipProperties.UnicastAddresses)
                            {
                                IPAddress ip = uip.Address;
                                if (ip.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(ip))
                                {
                                    // for each valid IP address create a UDP client and store it in a temporary list.
                                    UdpClient udpClient = null;
                                    try
                                    {
                                        // Binding to port 0 lets the system pick a free local
                                        // port; replies come back to this port, which is why the
                                        // same client is kept for Receive.
                                        udpClient = new UdpClient(new IPEndPoint(ip, 0));

                                        // send RSS scan request to broadcast address
                                        IPAddress subnetMask = uip.IPv4Mask;
                                        // Without a mask no broadcast can be derived; the client
                                        // is then neither sent on nor kept.
                                        if (subnetMask != null)
                                        {
                                            var ipBytes = ip.GetAddressBytes();
                                            var subnetMaskBytes = subnetMask.GetAddressBytes();
                                            var broadcast = new byte[ipBytes.Length];
                                            for (int i = 0; i < ipBytes.Length && i < subnetMaskBytes.Length; i++)
                                            {
                                                broadcast[i] = (byte)((ipBytes[i] & subnetMaskBytes[i]) | (255 & ~subnetMaskBytes[i]));
                                            }

                                            IPAddress broadcastAddress = new IPAddress(broadcast);

                                            udpClient.EnableBroadcast = true;
                                            if (this.SendScanRequest(udpClient, broadcastAddress))
                                            {
                                                activeClients.Add(udpClient);
                                            }
                                            // Only one client is made per interface: after the
                                            // first IPv4 address with a mask, the remaining
                                            // addresses are skipped, whether or not the send
                                            // succeeded.
                                            break;
                                        }
                                    }
                                    catch (SocketException)
                                    {
                                        // do not use the client, if it throws an exception
                                    }
                                    finally
                                    {
                                        // a client that is not kept for Receive is closed
                                        if ((udpClient != null) && !activeClients.Contains(udpClient))
                                        {
                                            udpClient.Close();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // if we have any active clients, create the array of UDP clients
                if (activeClients.Count > 0)
                {
                    // A scan counts as running only when at least one request went out; with no
                    // usable interface mClients stays null and IsSearching stays false.
                    mClients = new UdpClient[activeClients.Count];
                    activeClients.CopyTo(mClients);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Process follow up requests and receive responses
        /// </summary>
        public void Receive()
        {
            // check, if a scan is ongoing (e.g. client objects are valid)
            if (IsSearching)
            {
                // check all clients ...
                foreach (UdpClient client in mClients)
                {
                    // ... for data. There might be more than one UDP datagram waiting
                    while (client.Available > 0)
                    {
                        // Any read or parse error on one datagram is swallowed so the loop goes on
                        // with the next one still queued.
                        try
                        {
                            // ignore exceptions when reading the data. 
                            // For example, an ICMP exception would be generated if a local UDP packet is sent to 255.255.255.255 and no receiver slot is open,
                            // and this UDP datagram would be the first in the queue. 
                            IPEndPoint remoteEP = new IPEndPoint(0, 0);
                            Byte[] receiveBytes = client.Receive(ref remoteEP);
                            // The sender's address is what ties all later responses to the devices
                            // made from its scan response.
                            this.ProcessData(client, remoteEP.Address, receiveBytes);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Send a scan request to a broadcast address
        /// </summary>
        protected bool SendScanRequest(UdpClient client, IPAddress destAddr)
        {
            try
            {
                RssPacket packet = new RssPacket(100);
                packet.Init();
                packet.AddCommand(RssPacket.Command.ScanReq);

                client.Send(packet.Data, packet.DataLength, new IPEndPoint(destAddr, Device.RssPort));
            }
            catch (SocketException)
            {
                return false;
            }
            return true;
        }

        protected void SendChannelAndHardwareRequest(UdpClient client, IPAddress destAddr, int interfaceCount)
        {
            // Capacity: 16 header bytes, 6 bytes for each of the two per-interface requests, and 4
            // for the hardware request; e.g. 2 interfaces need 16+24+4 = 44, so 20 + 12 per
            // interface leaves spare room.
            RssPacket packet = new RssPacket(20 + (interfaceCount * 12));
            packet.Init();
            // Interfaces are numbered from 1, matching the InterfaceNumber given to each Device in
            // the scan response.
            for (int i = 1; i <= interfaceCount; i++)
            {
                packet.AddCommand(RssPacket.Command.ChannelInfoReq, (byte)i, 0);
                packet.AddCommand(RssPacket.Command.MacIdReq, (byte)i, 0);
            }
            packet.AddCommand(RssPacket.Command.HardwareReq);
            client.Send(packet.Data, packet.DataLength, new IPEndPoint(destAddr, Device.RssPort));
        }

        protected void ProcessData(UdpClient client, IPAddress address, byte[] data)
        {
            // convert into a real data packet
            RssPacket packet = new RssPacket(data);

            // is the signature corrrect? Is the version correct? If no, we are done
            if (packet.Valid)
            {
                // init for loop iteration
                RssCommand command = null;
                while ((command = packet.NextCommand(command)) != null)
                {
                    switch (command.Command)
                    {
                        // Scan response
                        case RssPacket.Command.ScanResp:
                            // Be careful to check the length. May be a faulty or incomplete packet.
                            // A unit that answered already, through another client or twice, is
                            // not entered again.
                            if (command.Length >= 8 && !this.mDetectedUnits.Exists(d => d.IPAddress.ToString() == address.ToString()))
                            {
                                byte deviceType = command.GetByte(0);
                                bool inUse = (command.GetByte(1) & 1) != 0;
                                byte interfaceCount = command.GetByte(2);
                                ushort serialStringLen = command.GetWord(4);
                                // check again if there is enough data following the serial number
                                if ((serialStringLen + 6) <= command.Length)
                                {
                                    string serial = command.GetString(6, 6 + serialStringLen);
                                    for (int i = 1; i <= interfaceCount; i++)
                                    {
                                        // One Device entry per interface; all share the address
                                        // and serial and differ only by interface number.
                                        Device unit = new Device(address, Device.RssPort, i, serial, deviceType, false);
                                        unit.Available = inUse ? Device.Availability.Unavailable : Device.Availability.Available;
                                        this.mDetectedUnits.Add(unit);
                                    }
                                    // Follow-up requests go to the responding unit directly rather
                                    // than to the broadcast address.
                                    SendChannelAndHardwareRequest(client, address, interfaceCount);
                                }
                            }
                            break;

                        // Hardware response contains additional information
                        case RssPacket.Command.HardwareRsp:
                            // Be careful to check the length. May be a faulty or incomplete packet.
                            if (command.Length >= 4)
                            {
                                ushort feature_flags = command.GetWord(2);
                                // Bit 0x0020 of the feature flags marks satellite-positioning
                                // support; it is applied to every interface of that address.
                                bool hasGso = ((feature_flags & 0x0020) != 0);
                                foreach (Device dev in this.mDetectedUnits)
                                {
                                    // Addresses are compared as strings, so two IPAddress
                                    // instances with the same value match.
                                    if (dev.IPAddress.ToString() == address.ToString())
                                    {
                                        dev.HasGNSS = hasGso;
                                    }
                                }
                            }
                            break;

                        // Channel Info response contains information on default configuration values, e.g.:
                        // which radio channel has been configured per interface 
                        case RssPacket.Command.ChannelInfoRsp:
                            // Be careful to check the length. May be a faulty or incomplete packet.
                            if (command.Length >= 10)
                            {
                                byte interfaceNumber = command.GetByte(0);
                                byte channel_no = command.GetByte(1);
                                byte bandwidth = command.GetByte(2);
                                byte data_rate = command.GetByte(3);
                                byte tx_power = command.GetByte(4);
                                foreach (Device dev in this.mDetectedUnits)
                                {
                                    if (dev.IPAddress.ToString() == address.ToString() && dev.InterfaceNumber == interfaceNumber)
                                    {
                                        dev.DefaultRadioChannel = channel_no;
                                        dev.DefaultBandwidth = bandwidth;
                                        dev.DefaultDataRate = data_rate;
                                        dev.DefaultTxPower = tx_power;
                                    }
                                }
                            }
                            break;

                        // Mac ID response contains information on default configuration value:
                        // interface MAC ID
                        case RssPacket.Command.MacIdRsp:
                            // Be careful to check the length. May be a faulty or incomplete packet.
                            if (command.Length >= 12)
                            {
                                byte interfaceNumber = command.GetByte(0);
                                // The MAC starts at payload offset 2; payload byte 1 is not read.
                                byte[] mac_id = new Byte[6 /* fixed length of Wlan MAC address */];
                                mac_id[0] = command.GetByte(2);
                                mac_id[1] = command.GetByte(3);
                                mac_id[2] = command.GetByte(4);
                                mac_id[3] = command.GetByte(5);
                                mac_id[4] = command.GetByte(6);
                                mac_id[5] = command.GetByte(7);
                                foreach (Device dev in this.mDetectedUnits)
                                {
                                    if (dev.IPAddress.ToString() == address.ToString() && dev.InterfaceNumber == interfaceNumber)
                                    {
                                        dev.DefaultMacId = mac_id;
                                    }
                                }
                            }
                            break;
                    }
                }
            }
        }
     
        // the UDP clients currently used for a scan operation
        private UdpClient[] mClients = null;

        // list of all detected units (after a complete scan operation)
        private List<Device> mDetectedUnits = null;
    }
}
