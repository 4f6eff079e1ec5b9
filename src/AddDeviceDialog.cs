/*
 * Shows a fixed-size modal form that collects a device address written as IP or IP:port, a GNSS
 * flag, an interface count and four default radio settings typed into combo boxes. Each input
 * control has a Validating handler that parses its text and, on failure, puts an error icon on it
 * through the shared mErrorProvider and cancels. The matching Validated handler clears that icon
 * again. Because AutoValidate lets focus leave invalid fields, OnFormClosing reruns every check
 * when the form closes with OK. Callers read the public properties afterwards, and these reparse
 * the current text on each read.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;

namespace Vector.CANalyzer.Wlan
{
	public class AddDeviceDialog : System.Windows.Forms.Form
	{
		#region Constructor
		public AddDeviceDialog()
		{
			// The controls are created here, so this call has to come before the default texts are
			// set below.
			InitializeComponent();

			// The defaults are set as plain text rather than selected items, and each one lies
			// inside the range its validator accepts: 1 is within 1..3, and the rest are within
			// 0..255.
			mInterfaceCountComboBox.Text = "1";
			mDefaultRadioChannelComboBox.Text = "180";
			mDefaultBandwidthComboBox.Text = "10";
			mDefaultPowerComboBox.Text = "23";
			mDefaultDataRateComboBox.Text = "6";
		}
		#endregion

		#region Public Properties
		public System.Net.IPAddress Address
		{
			get
			{
				string addressString = mAddressTextBox.Text;
				string ipString;

				// address string can contain an IP address and TCP port number.
				int i = addressString.IndexOf(":");
				if (i >= 0)
				{
					ipString = addressString.Substring(0, i);
				}
				else
				{
					ipString = addressString;
				}

				System.Net.IPAddress address = System.Net.IPAddress.Parse( ipString );

				return address;
			}
		}

        public int Port
        {
            get
            {
                string addressString = mAddressTextBox.Text;
                string ipString;

                // address string can contain an IP address and TCP port number.
                int i = addressString.IndexOf(":");
                if (i >= 0)
                {
                    ipString = addressString.Substring(i + 1);
                    return Convert.ToInt32(ipString);
                }
                else
                {
                    return Device.RssPort;
                }
            }
        }

        public bool HasGNSS
        {
            get
            {
                return chGNSS.Checked;
            }
        }

		/// <summary>
		/// The interface count and the four default getters parse on every read and throw on
		/// non-numeric text, so they match their validators only after a successful OK close.
		/// </summary>
		public int InterfaceCount
		{
			get
			{
				return Convert.ToInt32(mInterfaceCountComboBox.Text);
			}
		}
		public int DefaultRadioChannel
		{
			get
			{
				return Convert.ToInt32(mDefaultRadioChannelComboBox.Text);
			}
		}
		public int DefaultBandwidth
		{
			get
			{
				return Convert.ToInt32(mDefaultBandwidthComboBox.Text);
			}
		}
		public int DefaultTxPower
		{
			get
			{
				return Convert.ToInt32(mDefaultPowerComboBox.Text);
			}
		}
		public int DefaultDataRate
		{
			get
			{
				return Convert.ToInt32(mDefaultDataRateComboBox.Text);
			}
		}
		#endregion

		#region Validation Methods
		/// <summary>
		/// A bad port number, an out-of-range port (outside IPEndPoint.MinPort..MaxPort, which is
		/// 0..65535) and a bad IP all end in the same catch and show the same message. The range
		/// check throws only to reach that catch. The parsed address is discarded, because only the
		/// fact that parsing succeeded matters.
		/// </summary>
		private void OnValidatingAddress(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				string addressString = mAddressTextBox.Text;
				string ipString;

				// address string can contain an IP address and TCP port number.
				int i = addressString.IndexOf(":");
				if (i >= 0)
				{
					ipString = addressString.Substring(0, i);
					int port = System.Convert.ToInt32(addressString.Substring(i+1));
					if (port < IPEndPoint.MinPort || port > IPEndPoint.MaxPort)
					{
						throw new FormatException();
					}
				}
				else
				{
					ipString = addressString;
				}

				System.Net.IPAddress address = System.Net.IPAddress.Parse( ipString );
			}
			catch
			{
				mErrorProvider.SetError(mAddressTextBox, HardwareConfiguration.Properties.Resources.AddressExpectIPv4);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// WinForms raises Validated only when Validating was not cancelled, so the icon is cleared
		/// only after the text passes.
		/// </summary>
		private void OnValidatedAddress(object sender, EventArgs e)
		{
			mErrorProvider.SetError(mAddressTextBox, string.Empty);
		}

		/// <summary>
		/// Two different messages are used here: "4" is numeric but out of range and gets
		/// InvalidNumber, while "x" or an overflowing "99999999999" throws inside Convert.ToInt32
		/// and gets ExpectNumber.
		/// </summary>
		private void OnValidatingInterfaceCount(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				int val = Convert.ToInt32(mInterfaceCountComboBox.Text);
				if (val < 1 || val > 3)
				{
					mErrorProvider.SetError(mInterfaceCountComboBox, HardwareConfiguration.Properties.Resources.NumberOfInterfacesInvalidNumber);
					e.Cancel = true;
				}
			}
			catch
			{
				mErrorProvider.SetError(mInterfaceCountComboBox, HardwareConfiguration.Properties.Resources.NumberOfInterfacesExpectNumber);
				e.Cancel = true;
			}
		}

		private void OnValidatedInterfaceCount(object sender, EventArgs e)
		{
			mErrorProvider.SetError(mInterfaceCountComboBox, string.Empty);
		}

		private void OnValidatingRadioChannel(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				int val = Convert.ToInt32(mDefaultRadioChannelComboBox.Text);
				// Radio channel, bandwidth, power and data rate all use the same 0..255 check. For
				// example, 180 passes and 256 is rejected.
				if (val < 0 || val > 255)
				{
					mErrorProvider.SetError(mDefaultRadioChannelComboBox, HardwareConfiguration.Properties.Resources.RadioChannelInvalidNumber);
					e.Cancel = true;
				}
			}
			catch
			{
				mErrorProvider.SetError(mDefaultRadioChannelComboBox, HardwareConfiguration.Properties.Resources.RadioChannelExpectNumber);
				e.Cancel = true;
			}
		}

		private void OnValidatedRadioChannel(object sender, EventArgs e)
		{
			mErrorProvider.SetError(mDefaultRadioChannelComboBox, string.Empty);
		}

		private void OnValidatingBandwidth(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				int val = Convert.ToInt32(mDefaultBandwidthComboBox.Text);
				if (val < 0 || val > 255)
				{
					mErrorProvider.SetError(mDefaultBandwidthComboBox, HardwareConfiguration.Properties.Resources.BandwidthInvalidNumber);
					e.Cancel = true;
				}
			}
			catch
			{
				mErrorProvider.SetError(mDefaultBandwidthComboBox, HardwareConfiguration.Properties.Resources.BandwidthExpectNumber);
				e.Cancel = true;
			}
		}

		private void OnValidatedBandwidth(object sender, EventArgs e)
		{
			mErrorProvider.SetError(mDefaultBandwidthComboBox, string.Empty);
		}

		private void OnValidatingPower(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				int val = Convert.ToInt32(mDefaultPowerComboBox.Text);
				if (val < 0 || val > 255)
				{
					mErrorProvider.SetError(mDefaultPowerComboBox, HardwareConfiguration.Properties.Resources.PowerInvalidNumber);
					e.Cancel = true;
				}
			}
			catch
			{
				mErrorProvider.SetError(mDefaultPowerComboBox, HardwareConfiguration.Properties.Resources.PowerExpectNumber);
				e.Cancel = true;
			}
		}

		private void OnValidatedPower(object sender, EventArgs e)
		{
			mErrorProvider.SetError(mDefaultPowerComboBox, string.Empty);
		}

		private void OnValidatingDataRate(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				int val = Convert.ToInt32(mDefaultDataRateComboBox.Text);
				if (val < 0 || val > 255)
				{
					mErrorProvider.SetError(mDefaultDataRateComboBox, HardwareConfiguration.Properties.Resources.DataRateInvalidNumber);
					e.Cancel = true;
				}
			}
			catch
			{
				mErrorProvider.SetError(mDefaultDataRateComboBox, HardwareConfiguration.Properties.Resources.DataRateExpectNumber);
				e.Cancel = true;
			}
		}

		private void OnValidatedDataRate(object sender, EventArgs e)
		{
			mErrorProvider.SetError(mDefaultDataRateComboBox, string.Empty);
		}

		/// <summary>
		/// When the dialog closes with Cancel, or with any result other than OK, validation is
		/// skipped, so cancelling always closes the form. ValidateChildren raises Validating on
		/// every child, which marks every invalid field at once before the message box appears.
		/// </summary>
		private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// If we failed the validate all then do not let the form close.
			if ((this.DialogResult == System.Windows.Forms.DialogResult.OK)
				&& (!this.ValidateChildren()))
			{
				MessageBox.Show(HardwareConfiguration.Properties.Resources.InvalidDialogInput);
				e.Cancel = true;
			}
		}
		#endregion

		#region Help Methods
		/// <summary>
		/// The Help button click and the form's HelpRequested event (F1) both open the same help
		/// topic.
		/// </summary>
		private void OnHelp(object sender, System.EventArgs e)
		{
			Help.ShowHelp("286");
		}

		private void OnHelp(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowHelp("286");
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns mErrorProvider, because the provider is constructed with it.
			// Disposing the container releases the provider, while base.Dispose releases the child
			// controls.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
			
		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button mOkButton;
		private System.Windows.Forms.Button mCancelButton;
		private System.Windows.Forms.Button mHelpButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox mAddressTextBox;
		private System.Windows.Forms.Label mInterfaceCountLabel;
		private System.Windows.Forms.ComboBox mInterfaceCountComboBox;
		private System.Windows.Forms.GroupBox mDeviceGroupBox;
		private System.Windows.Forms.GroupBox mSettingsGroupBox;
		private System.Windows.Forms.Label mDefaultDataRateLabel;
		private System.Windows.Forms.Label mDefaultTransmissionPowerLabel;
		private System.Windows.Forms.Label mDefaultBandwidthLabel;
		private System.Windows.Forms.Label mDefaultRadioChannelLabel;
		private System.Windows.Forms.ComboBox mDefaultDataRateComboBox;
		private System.Windows.Forms.ComboBox mDefaultBandwidthComboBox;
		private System.Windows.Forms.ComboBox mDefaultPowerComboBox;
		private System.Windows.Forms.ComboBox mDefaultRadioChannelComboBox;
		private System.Windows.Forms.ErrorProvider mErrorProvider;
        private System.Windows.Forms.CheckBox chGNSS;
        private System.Windows.Forms.Label label2;
		/// <summary>
		/// The form's text and layout come from the form's resources. The five input controls each
		/// get a Validating/Validated pair of handlers. AcceptButton and CancelButton map Enter and
		/// Esc to the OK and Cancel buttons, and those buttons' DialogResult values are what
		/// OnFormClosing checks.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddDeviceDialog));
            this.mOkButton = new System.Windows.Forms.Button();
            this.mCancelButton = new System.Windows.Forms.Button();
            this.mHelpButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.mAddressTextBox = new System.Windows.Forms.TextBox();
            this.mInterfaceCountLabel = new System.Windows.Forms.Label();
            this.mInterfaceCountComboBox = new System.Windows.Forms.ComboBox();
            this.mDeviceGroupBox = new System.Windows.Forms.GroupBox();
            this.chGNSS = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.mSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.mDefaultDataRateComboBox = new System.Windows.Forms.ComboBox();
            this.mDefaultBandwidthComboBox = new System.Windows.Forms.ComboBox();
            this.mDefaultPowerComboBox = new System.Windows.Forms.ComboBox();
            this.mDefaultRadioChannelComboBox = new System.Windows.Forms.ComboBox();
            this.mDefaultDataRateLabel = new System.Windows.Forms.Label();
            this.mDefaultTransmissionPowerLabel = new System.Windows.Forms.Label();
            this.mDefaultBandwidthLabel = new System.Windows.Forms.Label();
            this.mDefaultRadioChannelLabel = new System.Windows.Forms.Label();
            this.mErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.mDeviceGroupBox.SuspendLayout();
            this.mSettingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // mOkButton
            // 
            resources.ApplyResources(this.mOkButton, "mOkButton");
            this.mOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mOkButton.Name = "mOkButton";
            this.mOkButton.UseVisualStyleBackColor = true;
            // 
            // mCancelButton
            // 
            resources.ApplyResources(this.mCancelButton, "mCancelButton");
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.UseVisualStyleBackColor = true;
            // 
            // mHelpButton
            // 
            resources.ApplyResources(this.mHelpButton, "mHelpButton");
            this.mHelpButton.Name = "mHelpButton";
            this.mHelpButton.UseVisualStyleBackColor = true;
            this.mHelpButton.Click += new System.EventHandler(this.OnHelp);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // mAddressTextBox
            // 
            this.mErrorProvider.SetIconAlignment(this.mAddressTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mAddressTextBox.IconAlignment"))));
            resources.ApplyResources(this.mAddressTextBox, "mAddressTextBox");
            this.mAddressTextBox.Name = "mAddressTextBox";
            this.mAddressTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidatingAddress);
            this.mAddressTextBox.Validated += new System.EventHandler(this.OnValidatedAddress);
            // 
            // mInterfaceCountLabel
            // 
            resources.ApplyResources(this.mInterfaceCountLabel, "mInterfaceCountLabel");
            this.mInterfaceCountLabel.Name = "mInterfaceCountLabel";
            // 
            // mInterfaceCountComboBox
            // 
            this.mInterfaceCountComboBox.FormattingEnabled = true;
            this.mErrorProvider.SetIconAlignment(this.mInterfaceCountComboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mInterfaceCountComboBox.IconAlignment"))));
            this.mInterfaceCountComboBox.Items.AddRange(new object[] {
            resources.GetString("mInterfaceCountComboBox.Items"),
            resources.GetString("mInterfaceCountComboBox.Items1")});
            resources.ApplyResources(this.mInterfaceCountComboBox, "mInterfaceCountComboBox");
            this.mInterfaceCountComboBox.Name = "mInterfaceCountComboBox";
            this.mInterfaceCountComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidatingInterfaceCount);
            this.mInterfaceCountComboBox.Validated += new System.EventHandler(this.OnValidatedInterfaceCount);
            // 
            // mDeviceGroupBox
            // 
            resources.ApplyResources(this.mDeviceGroupBox, "mDeviceGroupBox");
            this.mDeviceGroupBox.Controls.Add(this.chGNSS);
            this.mDeviceGroupBox.Controls.Add(this.label2);
            this.mDeviceGroupBox.Controls.Add(this.label1);
            this.mDeviceGroupBox.Controls.Add(this.mInterfaceCountComboBox);
            this.mDeviceGroupBox.Controls.Add(this.mAddressTextBox);
            this.mDeviceGroupBox.Controls.Add(this.mInterfaceCountLabel);
            this.mDeviceGroupBox.Name = "mDeviceGroupBox";
            this.mDeviceGroupBox.TabStop = false;

            // 
            // chGNSS
            // 
            resources.ApplyResources(this.chGNSS, "chGNSS");
            this.chGNSS.Name = "chGNSS";
            this.chGNSS.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";

            // 
            // mSettingsGroupBox
            // 
            resources.ApplyResources(this.mSettingsGroupBox, "mSettingsGroupBox");
            this.mSettingsGroupBox.Controls.Add(this.mDefaultDataRateComboBox);
            this.mSettingsGroupBox.Controls.Add(this.mDefaultBandwidthComboBox);
            this.mSettingsGroupBox.Controls.Add(this.mDefaultPowerComboBox);
            this.mSettingsGroupBox.Controls.Add(this.mDefaultRadioChannelComboBox);
            this.mSettingsGroupBox.Controls.Add(this.mDefaultDataRateLabel);
            this.mSettingsGroupBox.Controls.Add(this.mDefaultTransmissionPowerLabel);
            this.mSettingsGroupBox.Controls.Add(this.mDefaultBandwidthLabel);
            this.mSettingsGroupBox.Controls.Add(this.mDefaultRadioChannelLabel);
            this.mSettingsGroupBox.Name = "mSettingsGroupBox";
            this.mSettingsGroupBox.TabStop = false;
            // 
            // mDefaultDataRateComboBox
            // 
            this.mDefaultDataRateComboBox.FormattingEnabled = true;
            this.mErrorProvider.SetIconAlignment(this.mDefaultDataRateComboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mDefaultDataRateComboBox.IconAlignment"))));
            this.mDefaultDataRateComboBox.Items.AddRange(new object[] {
            resources.GetString("mDefaultDataRateComboBox.Items"),
            resources.GetString("mDefaultDataRateComboBox.Items1")});
            resources.ApplyResources(this.mDefaultDataRateComboBox, "mDefaultDataRateComboBox");
            this.mDefaultDataRateComboBox.Name = "mDefaultDataRateComboBox";
            this.mDefaultDataRateComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidatingDataRate);
            this.mDefaultDataRateComboBox.Validated += new System.EventHandler(this.OnValidatedDataRate);
            // 
            // mDefaultBandwidthComboBox
            // 
            this.mDefaultBandwidthComboBox.FormattingEnabled = true;
            this.mErrorProvider.SetIconAlignment(this.mDefaultBandwidthComboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mDefaultBandwidthComboBox.IconAlignment"))));
            this.mDefaultBandwidthComboBox.Items.AddRange(new object[] {
            resources.GetString("mDefaultBandwidthComboBox.Items")});
            resources.ApplyResources(this.mDefaultBandwidthComboBox, "mDefaultBandwidthComboBox");
            this.mDefaultBandwidthComboBox.Name = "mDefaultBandwidthComboBox";
            this.mDefaultBandwidthComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidatingBandwidth);
            this.mDefaultBandwidthComboBox.Validated += new System.EventHandler(this.OnValidatedBandwidth);
            // 
            // mDefaultPowerComboBox
            // 
            this.mDefaultPowerComboBox.FormattingEnabled = true;
            this.mErrorProvider.SetIconAlignment(this.mDefaultPowerComboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mDefaultPowerComboBox.IconAlignment"))));
            this.mDefaultPowerComboBox.Items.AddRange(new object[] {
            resources.GetString("mDefaultPowerComboBox.Items"),
            resources.GetString("mDefaultPowerComboBox.Items1"),
            resources.GetString("mDefaultPowerComboBox.Items2")});
            resources.ApplyResources(this.mDefaultPowerComboBox, "mDefaultPowerComboBox");
            this.mDefaultPowerComboBox.Name = "mDefaultPowerComboBox";
            this.mDefaultPowerComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidatingPower);
            this.mDefaultPowerComboBox.Validated += new System.EventHandler(this.OnValidatedPower);
            // 
            // mDefaultRadioChannelComboBox
            // 
            this.mDefaultRadioChannelComboBox.FormattingEnabled = true;
            this.mErrorProvider.SetIconAlignment(this.mDefaultRadioChannelComboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mDefaultRadioChannelComboBox.IconAlignment"))));
            this.mDefaultRadioChannelComboBox.Items.AddRange(new object[] {
            resources.GetString("mDefaultRadioChannelComboBox.Items"),
            resources.GetString("mDefaultRadioChannelComboBox.Items1"),
            resources.GetString("mDefaultRadioChannelComboBox.Items2"),
            resources.GetString("mDefaultRadioChannelComboBox.Items3"),
            resources.GetString("mDefaultRadioChannelComboBox.Items4")});
            resources.ApplyResources(this.mDefaultRadioChannelComboBox, "mDefaultRadioChannelComboBox");
            this.mDefaultRadioChannelComboBox.Name = "mDefaultRadioChannelComboBox";
            this.mDefaultRadioChannelComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidatingRadioChannel);
            this.mDefaultRadioChannelComboBox.Validated += new System.EventHandler(this.OnValidatedRadioChannel);
            // 
            // mDefaultDataRateLabel
            // 
            resources.ApplyResources(this.mDefaultDataRateLabel, "mDefaultDataRateLabel");
            this.mDefaultDataRateLabel.Name = "mDefaultDataRateLabel";
            // 
            // mDefaultTransmissionPowerLabel
            // 
            resources.ApplyResources(this.mDefaultTransmissionPowerLabel, "mDefaultTransmissionPowerLabel");
            this.mDefaultTransmissionPowerLabel.Name = "mDefaultTransmissionPowerLabel";
            // 
            // mDefaultBandwidthLabel
            // 
            resources.ApplyResources(this.mDefaultBandwidthLabel, "mDefaultBandwidthLabel");
            this.mDefaultBandwidthLabel.Name = "mDefaultBandwidthLabel";
            // 
            // mDefaultRadioChannelLabel
            // 
            resources.ApplyResources(this.mDefaultRadioChannelLabel, "mDefaultRadioChannelLabel");
            this.mDefaultRadioChannelLabel.Name = "mDefaultRadioChannelLabel";
            // 
            // mErrorProvider
            // 
            this.mErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.mErrorProvider.ContainerControl = this;
            // 
            // AddDeviceDialog
            // 
            this.AcceptButton = this.mOkButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.mCancelButton;
            this.Controls.Add(this.mSettingsGroupBox);
            this.Controls.Add(this.mDeviceGroupBox);
            this.Controls.Add(this.mHelpButton);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mOkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AddDeviceDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelp);
            this.mDeviceGroupBox.ResumeLayout(false);
            this.mDeviceGroupBox.PerformLayout();
            this.mSettingsGroupBox.ResumeLayout(false);
            this.mSettingsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
