/*
 * Tests HardwareConfigurationDialog's device grid without any network. Each Device shows as one
 * row, Add enters one row per interface, and Remove drops every row that shares the selected
 * address. Grid edits reach the Device behind the row even after sorting. OK commits the list and
 * Cancel leaves it. The help buttons and F1 ask for their topics, and ParseMacId accepts or
 * refuses MAC text. The helpers drive the grid and buttons the way a user would.
 */
namespace Vector.CANalyzer.Wlan.Tests
{
  using System;
  using System.Drawing;
  using System.IO;
  using System.Linq;
  using System.Net;
  using System.Reflection;
  using System.Windows.Forms;
  using Vector.CANalyzer.Wlan.Example;
  using Vector.CANalyzer.Wlan.HardwareConfiguration.Properties;
  using Xunit;

  public class ConfigurationDialogTests
  {
    internal static Device NewDevice(string address, int interfaceNumber)
    {
      // The empty identity, the 0 and the false show in a row as "", "0" and "False".
      return new Device(IPAddress.Parse(address), Device.RssPort, interfaceNumber, string.Empty, 0, false);
    }

    internal static string[] RowTexts(DataGridView grid, int row)
    {
      // FormattedValue gives the text as displayed, so the expectations can use "--" and "Ath 4"
      // rather than the stored numbers.
      return grid.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue)).ToArray();
    }

    /// <summary>
    /// Returns EndEdit's result, which is false when the cell's validation refuses the typed text
    /// and leaves the cell in edit mode.
    /// </summary>
    private static bool Edit(DataGridView grid, int row, string column, string text)
    {
      grid.CurrentCell = grid.Rows[row].Cells[column];
      grid.BeginEdit(true);
      // EditingControl exists only after BeginEdit, so CurrentCell must be set and the edit begun
      // first.
      grid.EditingControl.Text = text;
      return grid.EndEdit();
    }

    private static void Remove(Form dialog, int row)
    {
      DataGridView grid = Ui.Get<DataGridView>(dialog, "mDeviceGridControl");
      // The selection is cleared first so that Remove acts on this row alone.
      grid.ClearSelection();
      grid.Rows[row].Selected = true;
      Ui.Get<Button>(dialog, "mRemoveButton").PerformClick();
    }

    [Fact]
    public void ListShowsOneRowPerConfiguredInterface()
    {
      Ui.Run(() =>
      {
        HostApplication app = new HostApplication();
        Device first = new Device(IPAddress.Parse("127.0.0.2"), Device.RssPort, 2, "4711", 3, true);
        first.DefaultRadioChannel = 180;
        first.DefaultTxPower = 23;
        first.DefaultMacId = new byte[] { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E };
        first.ApplicationChannel = 4;
        app.WlanConfiguration.AllDevices = new[] { first, NewDevice("127.0.0.3", 1) };

        using (HardwareConfigurationDialog dialog = new HardwareConfigurationDialog(app))
        {
          dialog.Show();
          DataGridView grid = Ui.Get<DataGridView>(dialog, "mDeviceGridControl");
          Assert.Equal(2, grid.RowCount);
          // Unset channel, bandwidth, power and rate values show as "--", application channel 4
          // shows as "Ath 4", and the MAC shows as colon-separated hex.
          Assert.Equal(new[] { "4711", "3", "127.0.0.2", "2", "180", "--", "23", "--", "00:1A:2B:3C:4D:5E", "Ath 4", "True" }, RowTexts(grid, 0));
          // A device with no MAC and application channel 0 shows empty text in both of those
          // columns.
          Assert.Equal(new[] { "", "0", "127.0.0.3", "1", "--", "--", "--", "--", "", "", "False" }, RowTexts(grid, 1));
        }
      });
    }

    [Fact]
    public void AddEntersOneRowPerInterface()
    {
      Ui.Run(() =>
      {
        using (HardwareConfigurationDialog dialog = new HardwareConfigurationDialog(new HostApplication()))
        {
          dialog.Show();
          Ui.Answer("AddDeviceDialog", add =>
          {
            Ui.Get<TextBox>(add, "mAddressTextBox").Text = "127.0.0.2:4000";
            Ui.Get<ComboBox>(add, "mInterfaceCountComboBox").Text = "2";
            Ui.Get<CheckBox>(add, "chGNSS").Checked = true;
            Ui.Get<Button>(add, "mOkButton").PerformClick();
          });
          Ui.Get<Button>(dialog, "mAddDeviceButton").PerformClick();

          DataGridView grid = Ui.Get<DataGridView>(dialog, "mDeviceGridControl");
          Assert.Equal(2, grid.RowCount);
          // The test typed only the address, the interface count and GNSS, so 180, 10, 23 and 6
          // are values the dialog supplies itself.
          Assert.Equal(new[] { "", "0", "127.0.0.2", "1", "180", "10", "23", "6", "", "", "True" }, RowTexts(grid, 0));
          // The second interface of the same address gets a row of its own.
          Assert.Equal("2", RowTexts(grid, 1)[3]);
        }
      });
    }

    [Fact]
    public void RemoveTakesEveryRowOfTheSelectedAddress()
    {
      Ui.Run(() =>
      {
        HostApplication app = new HostApplication();
        app.WlanConfiguration.AllDevices = new[] { NewDevice("127.0.0.2", 1), NewDevice("127.0.0.4", 1), NewDevice("127.0.0.2", 2), NewDevice("127.0.0.3", 1) };
        using (HardwareConfigurationDialog dialog = new HardwareConfigurationDialog(app))
        {
          dialog.Show();
          DataGridView grid = Ui.Get<DataGridView>(dialog, "mDeviceGridControl");
          grid.ClearSelection();
          // With nothing selected, Remove is disabled.
          Assert.False(Ui.Get<Button>(dialog, "mRemoveButton").Enabled);

          Remove(dialog, 2);
          Assert.Equal(2, grid.RowCount);
          Assert.Equal("127.0.0.4", RowTexts(grid, 0)[2]);

          // sorted by address, the rows no longer stand in list order
          Ui.ClickHeader(grid, "mAddressColumn");
          Remove(dialog, 0);
          Assert.Equal(1, grid.RowCount);
          Assert.Equal("127.0.0.4", RowTexts(grid, 0)[2]);
        }
      });
    }

    [Fact]
    public void EditsInTheGridReachTheDevice()
    {
      Ui.Run(() =>
      {
        HostApplication app = new HostApplication();
        Device first = NewDevice("127.0.0.2", 1);
        first.ApplicationChannel = 3;
        Device second = NewDevice("127.0.0.3", 1);
        app.WlanConfiguration.AllDevices = new[] { first, second };
        using (HardwareConfigurationDialog dialog = new HardwareConfigurationDialog(app))
        {
          dialog.Show();
          DataGridView grid = Ui.Get<DataGridView>(dialog, "mDeviceGridControl");

          Assert.True(Edit(grid, 1, "mDefaultRadioChannelColumn", "176"));
          Assert.True(Edit(grid, 1, "mDefaultMacIdColumn", "0a:1b:2c:3d:4e:5f"));
          // The first device already holds application channel 3. Giving channel 3 to the second
          // device takes it away from the first, as the next asserts show.
          Assert.True(Edit(grid, 1, "mApplicationChannelColumn", "Ath 3"));
          Assert.Equal(176, second.DefaultRadioChannel);
          Assert.Equal(new byte[] { 0x0a, 0x1b, 0x2c, 0x3d, 0x4e, 0x5f }, second.DefaultMacId);
          Assert.Equal(3, second.ApplicationChannel);
          Assert.Equal(0, first.ApplicationChannel);
          Assert.Equal("", RowTexts(grid, 0)[9]);

          // A two-byte MAC is refused: EndEdit fails, the row shows MacIdInvalid, and the device
          // keeps its earlier MAC.
          Assert.False(Edit(grid, 1, "mDefaultMacIdColumn", "0a:1b"));
          Assert.Equal(Resources.MacIdInvalid, grid.Rows[1].ErrorText);
          Assert.Equal(0x0a, second.DefaultMacId[0]);
          // Dropping the refused edit lets the later edits begin.
          grid.CancelEdit();

          // sorted by address descending, the first device stands in the second row
          Ui.ClickHeader(grid, "mAddressColumn");
          Ui.ClickHeader(grid, "mAddressColumn");
          Assert.True(Edit(grid, 1, "mApplicationChannelColumn", "Ath 3"));
          Assert.Equal(3, first.ApplicationChannel);
          Assert.Equal(0, second.ApplicationChannel);
        }
      });
    }

    [Fact]
    public void OkSavesTheListAndCancelLeavesIt()
    {
      Ui.Run(() =>
      {
        HostApplication app = new HostApplication();
        Device[] configured = { NewDevice("127.0.0.2", 1), NewDevice("127.0.0.3", 1) };
        app.WlanConfiguration.AllDevices = configured;

        Ui.Answer("HardwareConfigurationDialog", dialog =>
        {
          Remove(dialog, 0);
          Ui.Get<Button>(dialog, "mCancelButton").PerformClick();
        });
        Assert.Equal(DialogResult.Cancel, HardwareConfigurationDialog.ShowConfigDialog(IntPtr.Zero, app));
        // Cancel leaves the very same array in place, so the removal only touched the dialog's own
        // list.
        Assert.Same(configured, app.WlanConfiguration.AllDevices);

        Ui.Answer("HardwareConfigurationDialog", dialog =>
        {
          Remove(dialog, 0);
          Ui.Get<Button>(dialog, "mOkButton").PerformClick();
        });
        Assert.Equal(DialogResult.OK, HardwareConfigurationDialog.ShowConfigDialog(IntPtr.Zero, app));
        // OK replaces the list with the device that was left.
        Assert.Equal(new[] { configured[1] }, app.WlanConfiguration.AllDevices);
      });
    }

    /// <summary>
    /// What F1 does on a form: raise its HelpRequested event
    /// </summary>
    private static void PressF1(Form form)
    {
      // OnHelpRequested is protected, so it is invoked by reflection.
      typeof(Control).GetMethod("OnHelpRequested", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new HelpEventArgs(Point.Empty) });
    }

    [Fact]
    public void HelpButtonsAndF1AskForTheirTopics()
    {
      // Help.ShowHelp writes its topic to the console, so output is captured here and put back in
      // finally.
      TextWriter console = Console.Out;
      StringWriter output = new StringWriter();
      Console.SetOut(output);
      try
      {
        Ui.Run(() =>
        {
          using (HardwareConfigurationDialog dialog = new HardwareConfigurationDialog(new HostApplication()))
          using (AddDeviceDialog add = new AddDeviceDialog())
          {
            dialog.Show();
            Ui.Get<Button>(dialog, "mHelpButton").PerformClick();
            PressF1(dialog);
            add.Show();
            Ui.Get<Button>(add, "mHelpButton").PerformClick();
            PressF1(add);
          }
        });
      }
      finally
      {
        Console.SetOut(console);
      }
      // Topic 285 belongs to the configuration dialog and 286 to the add dialog, each asked once
      // by its button and once by F1. The last empty element comes after the final newline.
      Assert.Equal(new[] { "Help topic 285", "Help topic 285", "Help topic 286", "Help topic 286", "" }, output.ToString().Split('\n'));
    }

    [Fact]
    public void ParseMacIdAllowsSpacesAndRefusesOtherForms()
    {
      // Spaces around the bytes and upper-case hex are both accepted.
      Assert.Equal(new byte[] { 0x0a, 0x1b, 0x2c, 0x3d, 0x4e, 0x5f }, HardwareConfigurationDialog.ParseMacId(" 0a : 1B:2c:3d:4e:5f"));
      // Five bytes throw with the same MacIdInvalid text that the grid shows as its row error.
      Assert.Equal(Resources.MacIdInvalid, Assert.Throws<FormatException>(() => HardwareConfigurationDialog.ParseMacId("0a:1b:2c:3d:4e")).Message);
      Assert.Throws<FormatException>(() => HardwareConfigurationDialog.ParseMacId("0a:1b:2c:3d:4e:zz"));
    }
  }
}
