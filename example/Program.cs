// Does the host application's part, which is not to be had here: it holds a WLAN configuration,
// opens the configuration dialog, prints the saved devices after each OK and opens the dialog
// again with them; Cancel ends it. Each argument is the address of a configured device.
namespace Vector.CANalyzer.Wlan.Example
{
  using System;
  using System.Linq;
  using System.Net;
  using System.Windows.Forms;

  /// <summary>
  /// The host application as the dialog sees it
  /// </summary>
  public class HostApplication : IWlanApplication
  {
    private WlanConfiguration mConfiguration = new WlanConfiguration();

    public WlanConfiguration WlanConfiguration
    {
      get
      {
        return mConfiguration;
      }
    }
  }

  public static class Program
  {
    [STAThread]
    public static void Main(string[] args)
    {
      HostApplication application = new HostApplication();
      application.WlanConfiguration.AllDevices = args
        .Select(a => new Device(IPAddress.Parse(a), Device.RssPort, 1, string.Empty, 0, false)).ToArray();

      while (HardwareConfigurationDialog.ShowConfigDialog(IntPtr.Zero, application) == DialogResult.OK)
      {
        foreach (Device d in application.WlanConfiguration.AllDevices)
        {
          Console.WriteLine("{0} interface {1}: channel {2}, bandwidth {3}, power {4}, data rate {5}, MAC {6}, application channel {7}, GNSS {8}",
            d.IPAddress, d.InterfaceNumber, d.DefaultRadioChannel, d.DefaultBandwidth, d.DefaultTxPower, d.DefaultDataRate,
            (d.DefaultMacId == null) ? "none" : BitConverter.ToString(d.DefaultMacId).Replace('-', ':'), d.ApplicationChannel, d.HasGNSS);
        }
      }
    }
  }
}
