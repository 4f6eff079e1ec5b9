/*
 * Tests RssPacket and DeviceScanner.ProcessData without a device. Packets are built with Init and
 * hand-written commands and are then parsed again from their bytes, just as a received packet
 * would be.
 */
namespace Vector.CANalyzer.Wlan.Tests
{
  using System.Collections.Generic;
  using System.Linq;
  using System.Net;
  using System.Net.Sockets;
  using System.Reflection;
  using Xunit;

  public class RssTests
  {
    /// <summary>
    /// These are the bytes that Init writes ahead of the two-byte command count.
    /// </summary>
    private static readonly byte[] Header = { 0x50, 0x54, 0x56, 0x65, 0x6f, 0x4e, 0x41, 0x43, 1, 2, 0, 0, 0x80, 0 };

    /// <summary>
    /// A received packet: Init's header, then each command as its code and payload
    /// </summary>
    private static RssPacket Packet(params object[][] commands)
    {
      RssPacket packet = new RssPacket(100);
      packet.Init();
      foreach (object[] command in commands)
      {
        // The length word covers its own four header bytes plus the payload. For { ScanReq, 0 }
        // that is one payload byte, giving 5.
        packet.WriteWord((ushort)(command.Length + 3));
        packet.WriteWord((ushort)(RssPacket.Command)command[0]);
        packet.WriteData(command.Skip(1).Select(b => System.Convert.ToByte(b)).ToArray());
        // Writing the words and data by hand does not count the command, so the count is raised
        // here.
        packet.CommandCount++;
      }
      // Only the DataLength bytes written are copied, so the parsed packet is exactly as long as
      // its content.
      return new RssPacket(packet.Data.Take(packet.DataLength).ToArray());
    }

    private class Scanner : DeviceScanner
    {
      /// <summary>
      /// This exposes the protected ProcessData to the tests.
      /// </summary>
      public void Process(UdpClient client, IPAddress address, RssPacket packet)
      {
        ProcessData(client, address, packet.Data);
      }
    }

    [Fact]
    public void InitAndAddCommandWriteHeaderAndCommands()
    {
      RssPacket packet = new RssPacket(30);
      packet.Init();
      packet.AddCommand(RssPacket.Command.ScanReq);
      packet.AddCommand(RssPacket.Command.ChannelInfoReq, 2, 0);

      // ScanReq has no payload and so a length of 4 and code 0x08. ChannelInfoReq with 2 and 0 has
      // a length of 6 and code 0x10.
      byte[] expected = Header.Concat(new byte[] { 0, 2, 0, 4, 0, 0x08, 0, 6, 0, 0x10, 2, 0 }).ToArray();
      Assert.Equal(expected, packet.Data.Take(packet.DataLength));
      Assert.Equal(2, packet.CommandCount);
    }

    [Fact]
    public void ValidNeedsLengthSignatureAndVersion()
    {
      byte[] good = Packet(new object[] { RssPacket.Command.ScanReq, 0 }).Data;
      Assert.True(new RssPacket(good).Valid);
      // Fifteen bytes is shorter than the sixteen-byte header.
      Assert.False(new RssPacket(good.Take(15).ToArray()).Valid);

      byte[] signature = (byte[])good.Clone();
      signature[7] = 0;
      Assert.False(new RssPacket(signature).Valid);

      byte[] version = (byte[])good.Clone();
      version[8] = 2;
      Assert.False(new RssPacket(version).Valid);
    }

    [Fact]
    public void NextCommandStopsAtAShortOrOverlongCommand()
    {
      // MacIdReq takes bytes 16 to 21 and HardwareReq bytes 22 to 25, so byte 23 is HardwareReq's
      // low length byte.
      RssPacket bare = Packet(new object[] { RssPacket.Command.MacIdReq, 1, 0 }, new object[] { RssPacket.Command.HardwareReq }, new object[] { RssPacket.Command.ScanReq });
      RssCommand first = bare.NextCommand(null);
      Assert.Equal(RssPacket.Command.MacIdReq, first.Command);
      Assert.Equal(1, first.GetByte(0));
      Assert.Equal(RssPacket.Command.ScanReq, bare.NextCommand(bare.NextCommand(first)).Command);

      // A length of 3 is shorter than a command's four header bytes.
      bare.Data[23] = 3;
      Assert.Null(bare.NextCommand(first));

      RssPacket overlong = Packet(new object[] { RssPacket.Command.MacIdReq, 1, 0 }, new object[] { RssPacket.Command.MacIdRsp, 1 });
      // MacIdRsp with one payload byte has a length of 5, so 9 would run past the end of the
      // packet.
      overlong.Data[23] = 9;
      Assert.Null(overlong.NextCommand(overlong.NextCommand(null)));
    }

    [Fact]
    public void ProcessDataIgnoresBadRepliesAndMatchesAddressAndInterface()
    {
      Scanner scanner = new Scanner();
      List<Device> units = new List<Device>();
      // The private list that ProcessData fills is injected so the results can be read.
      typeof(DeviceScanner).GetField("mDetectedUnits", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(scanner, units);
      IPAddress device = IPAddress.Loopback;
      using (UdpClient client = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
      {
        // This reply stops before the identity length. The next one declares 9 identity bytes but
        // carries only 2, so neither creates a unit.
        scanner.Process(client, device, Packet(new object[] { RssPacket.Command.ScanResp, 1, 0, 2 }));
        scanner.Process(client, device, Packet(new object[] { RssPacket.Command.ScanResp, 1, 0, 2, 0, 0, 9, 'a', 'b' }));
        Assert.Empty(units);

        // Type 7, in use, two interfaces and identity "ab" create units 1 and 2, both Unavailable.
        scanner.Process(client, device, Packet(new object[] { RssPacket.Command.ScanResp, 7, 1, 2, 0, 0, 2, 'a', 'b' }));
        scanner.Process(client, device, Packet(
          new object[] { RssPacket.Command.ChannelInfoRsp, 2, 176, 10, 6, 23, 0 },
          new object[] { RssPacket.Command.MacIdRsp, 1, 0, 1, 2, 3, 4, 5, 6 }));
        // The same interface number from another address leaves these units untouched.
        scanner.Process(client, IPAddress.Parse("127.0.0.2"), Packet(new object[] { RssPacket.Command.ChannelInfoRsp, 1, 99, 99, 99, 99, 0 }));
      }

      Assert.Equal(new[] { 1, 2 }, units.Select(d => d.InterfaceNumber));
      Assert.All(units, d => Assert.Equal("ab", d.Identity));
      Assert.All(units, d => Assert.Equal(Device.Availability.Unavailable, d.Available));
      Assert.Equal(new[] { 0, 176 }, units.Select(d => d.DefaultRadioChannel));
      Assert.Equal(new[] { 0, 23 }, units.Select(d => d.DefaultTxPower));
      Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6 }, units[0].DefaultMacId);
      // Interface 2 got no MAC reply.
      Assert.Null(units[1].DefaultMacId);
    }
  }
}
