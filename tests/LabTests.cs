/*
 * Scans the network through HardwareConfigurationDialog, and only when RSS_LAB is 1. The scan
 * button is disabled while a scan runs. Each test waits for it to come back by pumping messages on
 * the UI thread, then reads the dialog's device list. ByName makes J5, which halts a device, run
 * after J2.
 */
namespace Vector.CANalyzer.Wlan.Tests
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Linq;
  using System.Net;
  using System.Windows.Forms;
  using Vector.CANalyzer.Wlan.Example;
  using Vector.CANalyzer.Wlan.HardwareConfiguration.Properties;
  using Xunit;
  using Xunit.Abstractions;
  using Xunit.Sdk;

  /// <summary>
  /// Runs a class's tests in the order of their names
  /// </summary>
  public class ByName : ITestCaseOrderer
  {
    public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase
    {
      // Sorting by method name puts J2_ before J5_.
      return testCases.OrderBy(t => t.TestMethod.Method.Name);
    }
  }

  /// <summary>
  /// Scans against the device stand-ins of stubs/lab.sh: 10.99.0.2 free with two interfaces,
  /// 10.99.0.3 in use with one. The shutdown test halts 10.99.0.3, so it runs last.
  /// </summary>
  [TestCaseOrderer("Vector.CANalyzer.Wlan.Tests.ByName", "Tests")]
  public class LabTests
  {
    private const string Free = "10.99.0.2";
    private const string InUse = "10.99.0.3";

    private static BindingList<Device> Scan(HardwareConfigurationDialog dialog)
    {
      // Outside the lab this assertion fails; it does not skip the test.
      Assert.True(Environment.GetEnvironmentVariable("RSS_LAB") == "1", "scans run only inside stubs/lab.sh");
      Button scan = Ui.Get<Button>(dialog, "mScanButton");
      scan.PerformClick();
      Assert.False(scan.Enabled);
      // WaitFor keeps pumping messages for up to five seconds, so the scan's completion can
      // re-enable the button on this thread.
      Assert.True(Ui.WaitFor(() => scan.Enabled, 5000));
      return Ui.Get<BindingList<Device>>(dialog, "mDevices");
    }

    private static Device Find(IEnumerable<Device> devices, string address, int interfaceNumber)
    {
      // Single throws if the scan listed that interface twice or not at all.
      return devices.Single(d => d.IPAddressString == address && d.InterfaceNumber == interfaceNumber);
    }

    [Fact]
    public void J2_ScanListsEveryInterfaceFound()
    {
      Ui.Run(() =>
      {
        HostApplication app = new HostApplication();
        Device listed = new Device(IPAddress.Parse(Free), Device.RssPort, 2, string.Empty, 0, false);
        listed.DefaultRadioChannel = 174;
        listed.ApplicationChannel = 5;
        app.WlanConfiguration.AllDevices = new[] { listed };
        using (HardwareConfigurationDialog dialog = new HardwareConfigurationDialog(app))
        {
          dialog.Show();
          BindingList<Device> devices = Scan(dialog);
          // The device at Free has two interfaces and the device at InUse has one, so there are
          // three rows. The configured interface 2 is merged in rather than added as a fourth row.
          Assert.Equal(3, Ui.Get<DataGridView>(dialog, "mDeviceGridControl").RowCount);

          Device first = Find(devices, Free, 1);
          Assert.Equal(new object[] { "10001", "1", 180, 10, 23, 6, 0, true, Device.Availability.Available },
            new object[] { first.Identity, first.DeviceTypeString, first.DefaultRadioChannel, first.DefaultBandwidth, first.DefaultTxPower, first.DefaultDataRate, first.ApplicationChannel, first.HasGNSS, first.Available });
          // Interface 1 reports the configured MAC unchanged, and interface 2 reports it with one
          // added to the last byte.
          Assert.Equal(new byte[] { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x50 }, first.DefaultMacId);

          Device second = Find(devices, Free, 2);
          // The configured entry is replaced by a new Device, but its radio channel and
          // application channel carry over.
          Assert.NotSame(listed, second);
          Assert.Equal(new object[] { "10001", 174, 0, 5 }, new object[] { second.Identity, second.DefaultRadioChannel, second.DefaultBandwidth, second.ApplicationChannel });
          Assert.Equal(0x51, second.DefaultMacId[5]);

          Device busy = Find(devices, InUse, 1);
          // A device reported as in use is listed as Unavailable.
          Assert.Equal(new object[] { "10002", "2", 172, false, Device.Availability.Unavailable },
            new object[] { busy.Identity, busy.DeviceTypeString, busy.DefaultRadioChannel, busy.HasGNSS, busy.Available });
        }
      });
    }

    [Fact]
    public void J5_ShutDownHaltsTheSelectedDevice()
    {
      Ui.Run(() =>
      {
        using (HardwareConfigurationDialog dialog = new HardwareConfigurationDialog(new HostApplication()))
        {
          dialog.Show();
          BindingList<Device> devices = Scan(dialog);
          DataGridView grid = Ui.Get<DataGridView>(dialog, "mDeviceGridControl");
          // sorted by address so that the device's row is not its list index
          Ui.ClickHeader(grid, "mAddressColumn");
          // After an ascending sort, InUse is in the last row. If it is also last in the list, a
          // second click sorts descending, so the row index and the list index differ.
          if (devices[grid.RowCount - 1].IPAddressString == InUse)
          {
            Ui.ClickHeader(grid, "mAddressColumn");
          }
          grid.ClearSelection();
          // The row is found by the address text in its third cell.
          grid.Rows.Cast<DataGridViewRow>().Single(r => ConfigurationDialogTests.RowTexts(grid, r.Index)[2] == InUse).Selected = true;

          string message = null;
          Ui.Answer("MessageBoxForm", box =>
          {
            message = Ui.MessageText(box);
            box.Close();
          });
          // Shutdown confirms with a message box, answered by the timer armed above.
          Ui.Get<Button>(dialog, "mShutdownButton").PerformClick();
          Assert.Equal(Resources.Shutdown_Message, message);

          // Scan returns the same list object, so the earlier reference sees the result of the
          // second scan. The halted device stays listed but is NotAvailable.
          Scan(dialog);
          Assert.Equal(Device.Availability.NotAvailable, Find(devices, InUse, 1).Available);
          Assert.Equal(Device.Availability.Available, Find(devices, Free, 1).Available);
        }
      });
    }
  }
}
