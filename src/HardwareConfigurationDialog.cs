/*
 * Lets the user edit a list of WLAN devices that lives in a binding list shown in a grid. The list
 * is filled from application.WlanConfiguration.AllDevices and written back by Save, but only when
 * the dialog closes with OK. A scan has three steps: OnSearch marks every device not available and
 * starts DeviceScanner and a timer; OnSearchTimer counts ticks and calls Receive; on the last tick
 * it merges the detected units, keeping settings the user already made. Grid events do several
 * jobs: they show zero values as "--", show application channels as "Ath n", convert MAC bytes to
 * and from colon hex text, and keep application channels unique across rows. Remove and shutdown
 * act on every row that shares a selected row's IP address.
 */
using System;
using Vector.CANalyzer.Wlan.HardwareConfiguration.Properties;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Vector.CANalyzer.Wlan
{
  /// <summary>
  /// Provides a dialog for configuring the WLAN devices.
  /// </summary>
  public partial class HardwareConfigurationDialog : Form
  {
    #region Fields
    /// <summary>
    /// The grid's data source, so adding or removing here changes the rows at once. IndexOf and
    /// Remove compare entries with Device.Equals.
    /// </summary>
    private BindingList<Device> mDevices;
    private DeviceScanner mScanner;
    /// <summary>
    /// Ticks left in the running scan. OnSearch sets it to kSearchTicks and OnSearchTimer counts it
    /// down.
    /// </summary>
    private int mScannerTickCount;
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes an instance of HardwareConfigurationDialog
    /// </summary>
    public HardwareConfigurationDialog(IWlanApplication application)
    {
      // Must run first, because the grid and the repository editors used below are created there.
      InitializeComponent();

      mScanner = new DeviceScanner();
      mDevices = new BindingList<Device>();
      // The list is bound before it is filled, so each Add below shows up in the grid as a row.
      mDeviceGridControl.DataSource = mDevices;

      // This covers the combo editor's own text while a cell is being edited. OnCustomDisplayText
      // covers the cell otherwise. Both show positive channels as "Ath n".
      mAppChannelItemComboBox.CustomDisplayText += OnAppChannelCustomDisplayText;

      // hook up to edit value conversion events
      this.mDefaultMacIdTextEdit.FormatEditValue += this.OnFormatMacIdEditValue;
      // Format turns the stored 6-byte array into editor text. Parse turns typed text back into
      // bytes through ParseMacId, which throws FormatException on malformed text.
      this.mDefaultMacIdTextEdit.ParseEditValue += this.OnParserEditMacId;

      foreach (Device d in application.WlanConfiguration.AllDevices)
      {
        mDevices.Add(d);
      }
    }
    #endregion

    /// <summary>
    /// Displays the dialog and optionally saves the changed settings.
    /// </summary>
    public static DialogResult ShowConfigDialog(IntPtr parantWindowHandle, IWlanApplication application)
    {
      DialogResult result = DialogResult.Cancel;

      // The caller's window handle becomes the owner passed to ShowDialog.
      NativeWindow parent = NativeWindow.FromHandle(parantWindowHandle);

      using (HardwareConfigurationDialog dialog = new HardwareConfigurationDialog(application))
      {
        result = dialog.ShowDialog(parent);

        // Only OK calls Save; any other result returns without writing the device list back.
        if (result == DialogResult.OK)
        {
          dialog.Save(application);
        }
      }

      return result;
    }

    public bool Save(IWlanApplication application)
    {
      bool changed = true;

      // The binding list is copied into a new array, so the configuration gets the current order,
      // including added, removed and merged devices.
      Device[] devices = new Device[mDevices.Count];
      mDevices.CopyTo(devices, 0);
      application.WlanConfiguration.AllDevices = devices;

      return changed;
    }

    #region Event handling
    private void OnClose(object sender, FormClosedEventArgs e)
    {
      // A close during a scan stops both the scanner and the timer, so no tick runs after the form
      // has closed.
      if (mScanner.IsSearching)
      {
        mScanner.StopSearch();
        mSearchTimer.Stop();
      }
    }

    private void OnSearch(object sender, EventArgs e)
    {
      // Does nothing while a scan is running; the scan button is also disabled during that time.
      if (!mScanner.IsSearching)
      {
        foreach (Device d in mDevices)
        {
          // Every known device is reset here, so the id-column icon shows the not-available state
          // until the scan's final tick merges in the detected units.
          d.Available = Device.Availability.NotAvailable;
        }

        // If StartSearch fails, no timer or progress display starts, but the grid is still
        // repainted to show the reset state.
        if (mScanner.StartSearch())
        {
          mSearchTimer.Start();
          mScannerTickCount = kSearchTicks;

          mScanProgressBar.Visible = true;
          mScanLabel.Visible = true;
          mScanButton.Enabled = false;
        }
        mDeviceGridView.Invalidate();
      }
    }

    /// <summary>
    /// The timer runs every 200 ms and the count starts at kSearchTicks (10), so a scan lasts about
    /// 2 seconds. Replies are read on every tick; the units found are merged on the last tick, when
    /// their channel and hardware replies are in too, and then the search stops.
    /// </summary>
    private void OnSearchTimer(object sender, EventArgs e)
    {
      --mScannerTickCount;
      mScanner.Receive();

      // Detected units are read only once the countdown reaches zero. With 10 ticks, ticks 1 to 9
      // only call Receive and tick 10 merges.
      Device[] units = (mScannerTickCount <= 0) ? mScanner.DetectedCommUnits : null;
      if (units != null)
      {
        foreach (Device d in units)
        {
          // On a match, the new object takes over the user's radio channel, power, bandwidth, data
          // rate and application channel. The old entry is then removed and the new one appended
          // at the end of the list.
          int index = mDevices.IndexOf(d);
          if (index >= 0)
          {
            Device prevDevice = mDevices[index];
            d.DefaultRadioChannel = prevDevice.DefaultRadioChannel;
            d.DefaultTxPower = prevDevice.DefaultTxPower;
            d.DefaultBandwidth = prevDevice.DefaultBandwidth;
            d.DefaultDataRate = prevDevice.DefaultDataRate;
            d.ApplicationChannel = prevDevice.ApplicationChannel;

            mDevices.RemoveAt(index);
          }

          // A unit that matches no existing entry is appended as a new row.
          mDevices.Add(d);
        }
      }

      if (mScannerTickCount <= 0)
      {
        DoStopSearch();
        mDeviceGridView.Invalidate();
      }
    }

    /// <summary>
    /// Puts the dialog back to idle: stops the scanner and timer, hides the progress display and
    /// enables the scan button again.
    /// </summary>
    private void DoStopSearch()
    {
      mScanner.StopSearch();

      mScanProgressBar.Visible = false;
      mScanLabel.Visible = false;
      mScanButton.Enabled = true;
      mSearchTimer.Stop();
    }

    /// <summary>
    /// Number of 200 ms timer ticks in one scan.
    /// </summary>
    private readonly int kSearchTicks = 10;

    private void OnValidatingCell(object sender, BaseContainerValidateEditorEventArgs e)
    {
      // Only the application channel column is converted; values from other columns pass through
      // unchanged.
      if (mApplicationChannelColumn == mDeviceGridView.FocusedColumn)
      {
        // the display format used for the application channel column will always contain "Ath #"
        // in order to convert it to an int we need to correct the edit value first.
        string inputValue = e.Value.ToString();
        try
        {
          // For example, "Ath 3" gives Substring(4) "3" and so 3. Text that fails to convert
          // becomes 0, which displays as empty. The value is accepted either way.
          e.Value = Convert.ToInt32(inputValue.Substring(4)); // skip 4 chars for "Ath "
        }
        catch
        {
          e.Value = 0;
        }

        e.Valid = true;
      }
    }

    private void OnCustomDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
    {
      if ((e.Column == mDefaultRadioChannelColumn)
        || (e.Column == mDefaultBandwidthColumn)
        || (e.Column == mDefaultPowerColumn)
        || (e.Column == mDefaultDataRateColumn))
      {
        // The four default columns hold ints. A 0 shows as "--"; any other value keeps the grid's
        // default text.
        int value = (int)e.Value;
        if (value == 0)
        {
          e.DisplayText = "--";
        }
      }
      else if (e.Column == mApplicationChannelColumn)
      {
        // For example, 2 shows as "Ath 2", while 0 or a negative value shows as blank.
        int value = (int)e.Value;
        if (value > 0)
        {
          e.DisplayText = string.Format("Ath {0}", value);
        }
        else
        {
          e.DisplayText = string.Empty;
        }
      }
      else if (e.Column == mDefaultMacIdColumn)
      {
        // Six bytes are shown as colon-separated uppercase hex, so 0,26,43,60,77,94 shows as
        // "00:1A:2B:3C:4D:5E". A null value or any other length keeps the default text.
        byte[] dmi = (byte[])e.Value;

        if ((dmi != null) && (dmi.Length == 6))
        {
          e.DisplayText = string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", dmi[0], dmi[1], dmi[2], dmi[3], dmi[4], dmi[5]);
        }
      }
    }

    private void OnAppChannelCustomDisplayText(object sender, CustomDisplayTextEventArgs e)
    {
      // A value that is not an int keeps its text unchanged.
      if (e.Value is int)
      {
        int value = (int)e.Value;
        if (value > 0)
        {
          e.DisplayText = string.Format("Ath {0}", value);
        }
        else
        {
          e.DisplayText = string.Empty;
        }
      }
    }

    void OnFormatMacIdEditValue(object sender, ConvertEditValueEventArgs e)
    {
      byte[] dmi = (byte[])e.Value;

      // A null value or any length other than six is left unhandled, so the editor uses its
      // default formatting.
      if ((dmi != null) && (dmi.Length == 6))
      {
        e.Value = string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", dmi[0], dmi[1], dmi[2], dmi[3], dmi[4], dmi[5]);
        e.Handled = true;
      }
    }

    void OnParserEditMacId(object sender, ConvertEditValueEventArgs e)
    {
      if (e.Value is string)
      {
        // A malformed string makes ParseMacId throw a FormatException inside this parse event.
        e.Value = ParseMacId(e.Value.ToString());
        e.Handled = true;
      }
    }

    private void OnAddDevice(object sender, EventArgs e)
    {
      using (AddDeviceDialog dialog = new AddDeviceDialog())
      {
        if (dialog.ShowDialog(ParentForm) == DialogResult.OK)
        {
          IPAddress address = dialog.Address;
          int port = dialog.Port;
          int numInterfaces = dialog.InterfaceCount;
          // One Device is created for each interface, numbered from 1. An InterfaceCount of 3
          // gives interfaces 1, 2 and 3 with the same address and port.
          if (address != IPAddress.Any)
          {

            for (int i = 1; i <= numInterfaces; ++i)
            {
              Device device = new Device(address, port, i, string.Empty, 0, dialog.HasGNSS);
              device.DefaultRadioChannel = dialog.DefaultRadioChannel;
              device.DefaultBandwidth = dialog.DefaultBandwidth;
              device.DefaultTxPower = dialog.DefaultTxPower;
              device.DefaultDataRate = dialog.DefaultDataRate;

              mDevices.Add(device);

              // Each new row is added to the multi-selection, so all newly added interfaces end up
              // selected.
              mDeviceGridView.SelectRow(mDeviceGridView.GetRowHandle(mDevices.IndexOf(device)));
            }
          }
        }
      }
    }

    private void  OnShutDownDevices(object sender, EventArgs e)
    {
      // Not allowed while a scan is running.
      if (!mScanner.IsSearching)
      {
        int[] rows = this.mDeviceGridView.GetSelectedRows();

        foreach (var rowIndex in rows)
        {
          Device localSelectedDevice = (Device)this.mDeviceGridView.GetRow(rowIndex);
          // Get all slots of the selected device and add them to the devices to be shut down
          foreach (Device affectedDevice in this.mDevices)
          {
            // Addresses are compared as strings, so every interface of the same unit is shut down,
            // even if only one of its rows is selected. A unit selected in several rows gets
            // ShutdownDevice once for each selected row.
            if (localSelectedDevice.IPAddress.ToString() == affectedDevice.IPAddress.ToString())
            {
              mScanner.ShutdownDevice(affectedDevice);
            }
          }
        }

        // The message box takes the clicked button's text as its caption.
        MessageBox.Show(Resources.Shutdown_Message, (sender as Button).Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }

    private void OnRemoveDevice(object sender, EventArgs e)
    {
      // Devices to remove are collected first, because removing from mDevices while looping over
      // it would throw. Selecting one row of a 4-interface unit removes all 4. Removing a device
      // that is already gone does nothing.
      List<Device> deviceList = new List<Device>();
      int[] rows = this.mDeviceGridView.GetSelectedRows();

      foreach (var rowIndex in rows)
      {
        Device localSelectedDevice = (Device)this.mDeviceGridView.GetRow(rowIndex);
          // Get all slots of the selected device add add them to the devices to be removed
          foreach (Device affectedDevice in this.mDevices)
          {
            if (localSelectedDevice.IPAddress.ToString() == affectedDevice.IPAddress.ToString())
            {
              deviceList.Add(affectedDevice);
            }
          }
      }

      foreach (Device d in deviceList)
      {
        mDevices.Remove(d);
      }
    }

    private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // Both buttons need at least one selected row.
      mRemoveButton.Enabled = mDeviceGridView.SelectedRowsCount > 0;
      mShutdownButton.Enabled = mDeviceGridView.SelectedRowsCount > 0;
    }
    #endregion
    #region Help support
    private void OnHelp(object sender, EventArgs e)
    {
      Help.ShowHelp("285");
    }

    private void OnHelp(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowHelp("285");
    }
    #endregion
    #region Custom drawing
    private void OnRowUpdated(object sender, RowObjectEventArgs e)
    {
      // Negative row handles are not data rows.
      if (e.RowHandle >= 0)
      {
        Device d = (Device)mDeviceGridView.GetRow(e.RowHandle);
        foreach (Device item in mDevices)
        {
          // Keeps application channels unique. If device A is set to 2 while B already had 2, B is
          // reset to 0 and its cell shows blank.
          if ((item != d) && (item.ApplicationChannel == d.ApplicationChannel))
          {
            item.ApplicationChannel = 0;
          }
        }

        // Needed because other items changed without the grid being notified.
        mDeviceGridView.RefreshData();
      }
    }

    private void OnCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
      e.Handled = false;

      // Only the id column is drawn by hand, with an icon showing availability; all other cells
      // use default drawing.
      if ((e.Column == mIdColumn) && (e.RowHandle < mDevices.Count))
      {
        Device d = (Device)mDeviceGridView.GetRow(e.RowHandle);
        Image icon = (d.Available == Device.Availability.Available) ?
          Resources.AvailableDeviceState : Resources.DefaultDeviceState;
        DrawIconCell(icon, e);
        e.Handled = true;
      }
    }

    private static Color GetForeColor(bool enabledItem, GridRowCellState state)
    {
      // Text color rules: a selected cell in an unfocused grid gets window text. A selected cell
      // in a focused grid that is not the focused cell gets highlight text. The focused cell
      // itself falls through to the enabled rule below.
      if ((state & GridRowCellState.Selected) == GridRowCellState.Selected)
      {
        if ((state & GridRowCellState.GridFocused) != GridRowCellState.GridFocused)
        {
          return SystemColors.WindowText;
        }
        else
        {
          if (((state & GridRowCellState.FocusedCell) != GridRowCellState.FocusedCell)
            && ((state & GridRowCellState.Focused) == GridRowCellState.Focused))
          {
            return SystemColors.HighlightText;
          }
          else if (((state & GridRowCellState.FocusedCell) != GridRowCellState.FocusedCell)
            && ((state & GridRowCellState.Focused) != GridRowCellState.Focused))
          {
            return SystemColors.HighlightText;
          }
        }
      }

      if (!enabledItem)
      {
        return SystemColors.GrayText;
      }

      return SystemColors.WindowText;
    }

    private void DrawIconCell(Image image, RowCellCustomDrawEventArgs e)
    {
      Rectangle r = e.Bounds;
      // Grows the rectangle by one pixel on each side, so the selection background and focus frame
      // cover the cell's edges.
      r.Inflate(1, 1);
      GridRowCellState state = ((GridCellInfo)e.Cell).State;
      if ((state & GridRowCellState.Selected) == GridRowCellState.Selected)
      {
        e.Graphics.FillRectangle(e.Appearance.GetBackBrush(e.Cache), r);
      }

      if ((state & GridRowCellState.FocusedCell) == GridRowCellState.FocusedCell)
      {
        e.Cache.Paint.DrawFocusRectangle(e.Graphics, r, e.Appearance.ForeColor, e.Appearance.BackColor);
      }

      Color textColor = GetForeColor(true, state);
      Point pt = e.Bounds.Location;
      // The icon is drawn at its natural size at the cell's top-left. The text starts 20 px to its
      // right, is inset 1 px at top and bottom, and ends in an ellipsis if too long. A 100×18 cell
      // at (0,0) gives the text rectangle (20,1,80,16).
      e.Graphics.DrawImage(image, pt);

      Rectangle txRect = e.Bounds;
      txRect.Width -= 20;
      txRect.Height -= 2;
      txRect.X += 20;
      txRect.Y += 1;
      TextRenderer.DrawText(e.Graphics, e.DisplayText, e.Appearance.Font, txRect, textColor, TextFormatFlags.EndEllipsis);
    }
    #endregion
    #region Parsing utilities
    /// <summary>
    /// Parses a MAC ID string
    /// </summary>
    /// <param name="text"></param>
    /// <returns>byte array of the 6 byte representation</returns>
    public static byte[] ParseMacId(string text)
    {
      // Needs exactly six colon-separated hex tokens, with spaces trimmed; "00:1a: 2B:3c:4D:5e"
      // gives bytes 0,26,43,60,77,94. Any other token count throws FormatException with the
      // resource message. A token that is not hex or exceeds one byte throws from Convert.ToByte.
      string[] token = text.Split(':');
      byte[] mac = new byte[6];
      if (token.Length == 6)
      {
        for (int i = 0; i < 6; ++i)
        {
          mac[i] = Convert.ToByte(token[i].Trim(), 16);
        }
      }
      else
      {
        throw new FormatException(Resources.MacIdInvalid);
      }

      return mac;
    }
    #endregion
  }
}
