/*
 * Tests AddDeviceDialog's input checks. Each bad field value makes ValidateChildren fail and puts
 * its resource message on the error provider. Pressing OK with a bad address shows a message box
 * and keeps the dialog open, and a good address then closes it with OK.
 */
namespace Vector.CANalyzer.Wlan.Tests
{
  using System.Windows.Forms;
  using Vector.CANalyzer.Wlan.HardwareConfiguration.Properties;
  using Xunit;

  public class AddDeviceDialogTests
  {
    [Theory]
    [InlineData("mAddressTextBox", "127.0.0.256", "AddressExpectIPv4")]
    [InlineData("mAddressTextBox", "127.0.0.2:port", "AddressExpectIPv4")]
    [InlineData("mInterfaceCountComboBox", "4", "NumberOfInterfacesInvalidNumber")]
    [InlineData("mInterfaceCountComboBox", "one", "NumberOfInterfacesExpectNumber")]
    [InlineData("mDefaultRadioChannelComboBox", "256", "RadioChannelInvalidNumber")]
    [InlineData("mDefaultBandwidthComboBox", "-1", "BandwidthInvalidNumber")]
    [InlineData("mDefaultPowerComboBox", "x", "PowerExpectNumber")]
    [InlineData("mDefaultDataRateComboBox", "300", "DataRateInvalidNumber")]
    public void BadFieldIsRefusedWithItsMessage(string field, string text, string message)
    {
      Ui.Run(() =>
      {
        using (AddDeviceDialog dialog = new AddDeviceDialog())
        {
          dialog.Show();
          // A valid address is set first so that only the field under test is bad. The address
          // cases overwrite it on the next lines.
          Ui.Get<TextBox>(dialog, "mAddressTextBox").Text = "127.0.0.2";
          Control control = Ui.Get<Control>(dialog, field);
          control.Text = text;
          // ValidateChildren runs the Validating check of every child control and returns false if
          // any of them refuses its text.
          Assert.False(dialog.ValidateChildren());
          Assert.Equal(Resources.ResourceManager.GetString(message), Ui.Get<ErrorProvider>(dialog, "mErrorProvider").GetError(control));
        }
      });
    }

    [Fact]
    public void OkStaysClosedWhileAFieldIsBad()
    {
      Ui.Run(() =>
      {
        string message = null;
        bool openAfterBadOk = false;
        using (AddDeviceDialog dialog = new AddDeviceDialog())
        {
          // This has to be registered before ShowDialog blocks, because the timer behind it only
          // ticks inside ShowDialog's message loop, which then hands the visible dialog to this
          // answer.
          Ui.Answer("AddDeviceDialog", add =>
          {
            TextBox address = Ui.Get<TextBox>(add, "mAddressTextBox");
            address.Text = "bad";
            // The message box is modal, so a second timer is armed before the click that opens it.
            // This lets the box be read and closed, and the click then returns so the dialog's
            // visibility can be checked.
            Ui.Answer("MessageBoxForm", box =>
            {
              message = Ui.MessageText(box);
              box.Close();
            });
            Ui.Get<Button>(add, "mOkButton").PerformClick();
            openAfterBadOk = add.Visible;
            // The part after the colon becomes the dialog's Port, which is checked below as 4000.
            address.Text = "127.0.0.2:4000";
            Ui.Get<Button>(add, "mOkButton").PerformClick();
          });
          Assert.Equal(DialogResult.OK, dialog.ShowDialog());
          Assert.Equal(Resources.InvalidDialogInput, message);
          Assert.True(openAfterBadOk);
          Assert.Equal(4000, dialog.Port);
        }
      });
    }
  }
}
