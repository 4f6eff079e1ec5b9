namespace Vector.CANalyzer.Wlan
{
  partial class HardwareConfigurationDialog
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HardwareConfigurationDialog));
      this.mHelpButton = new System.Windows.Forms.Button();
      this.mCancelButton = new System.Windows.Forms.Button();
      this.mOkButton = new System.Windows.Forms.Button();
      this.mDeviceGroupBox = new System.Windows.Forms.GroupBox();
      this.mShutdownButton = new System.Windows.Forms.Button();
      this.textBox1 = new System.Windows.Forms.TextBox();
      this.mScanLabel = new System.Windows.Forms.Label();
      this.mScanProgressBar = new System.Windows.Forms.ProgressBar();
      this.mRemoveButton = new System.Windows.Forms.Button();
      this.mScanButton = new System.Windows.Forms.Button();
      this.mAddDeviceButton = new System.Windows.Forms.Button();
      this.mDeviceGridControl = new DevExpress.XtraGrid.GridControl();
      this.mDeviceGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.mIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.mDeviceTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.mAddressColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.mInterfaceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.mDefaultRadioChannelColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.mRadioChannelItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.mDefaultBandwidthColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.mBandwidthItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.mDefaultPowerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.mPowerItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.mDefaultDataRateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.mDataRateItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.mDefaultMacIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.mDefaultMacIdTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.mApplicationChannelColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.mAppChannelItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.mGNSSColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      this.mIconList = new System.Windows.Forms.ImageList(this.components);
      this.mSearchTimer = new System.Windows.Forms.Timer(this.components);
      this.mDeviceGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mDeviceGridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mDeviceGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mRadioChannelItemComboBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mBandwidthItemComboBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mPowerItemComboBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mDataRateItemComboBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mDefaultMacIdTextEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mAppChannelItemComboBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEdit)).BeginInit();
      this.SuspendLayout();
      // 
      // mHelpButton
      // 
      resources.ApplyResources(this.mHelpButton, "mHelpButton");
      this.mHelpButton.Name = "mHelpButton";
      this.mHelpButton.UseVisualStyleBackColor = true;
      this.mHelpButton.Click += new System.EventHandler(this.OnHelp);
      // 
      // mCancelButton
      // 
      resources.ApplyResources(this.mCancelButton, "mCancelButton");
      this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.mCancelButton.Name = "mCancelButton";
      this.mCancelButton.UseVisualStyleBackColor = true;
      // 
      // mOkButton
      // 
      resources.ApplyResources(this.mOkButton, "mOkButton");
      this.mOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.mOkButton.Name = "mOkButton";
      this.mOkButton.UseVisualStyleBackColor = true;
      // 
      // mDeviceGroupBox
      // 
      resources.ApplyResources(this.mDeviceGroupBox, "mDeviceGroupBox");
      this.mDeviceGroupBox.Controls.Add(this.mShutdownButton);
      this.mDeviceGroupBox.Controls.Add(this.textBox1);
      this.mDeviceGroupBox.Controls.Add(this.mScanLabel);
      this.mDeviceGroupBox.Controls.Add(this.mScanProgressBar);
      this.mDeviceGroupBox.Controls.Add(this.mRemoveButton);
      this.mDeviceGroupBox.Controls.Add(this.mScanButton);
      this.mDeviceGroupBox.Controls.Add(this.mAddDeviceButton);
      this.mDeviceGroupBox.Controls.Add(this.mDeviceGridControl);
      this.mDeviceGroupBox.Name = "mDeviceGroupBox";
      this.mDeviceGroupBox.TabStop = false;
      // 
      // mShutdownButton
      // 
      resources.ApplyResources(this.mShutdownButton, "mShutdownButton");
      this.mShutdownButton.Name = "mShutdownButton";
      this.mShutdownButton.UseVisualStyleBackColor = true;
      this.mShutdownButton.Click += new System.EventHandler(this.OnShutDownDevices);
      // 
      // textBox1
      // 
      resources.ApplyResources(this.textBox1, "textBox1");
      this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox1.Name = "textBox1";
      this.textBox1.ReadOnly = true;
      this.textBox1.TabStop = false;
      // 
      // mScanLabel
      // 
      resources.ApplyResources(this.mScanLabel, "mScanLabel");
      this.mScanLabel.Name = "mScanLabel";
      // 
      // mScanProgressBar
      // 
      resources.ApplyResources(this.mScanProgressBar, "mScanProgressBar");
      this.mScanProgressBar.Name = "mScanProgressBar";
      this.mScanProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
      // 
      // mRemoveButton
      // 
      resources.ApplyResources(this.mRemoveButton, "mRemoveButton");
      this.mRemoveButton.Name = "mRemoveButton";
      this.mRemoveButton.UseVisualStyleBackColor = true;
      this.mRemoveButton.Click += new System.EventHandler(this.OnRemoveDevice);
      // 
      // mScanButton
      // 
      resources.ApplyResources(this.mScanButton, "mScanButton");
      this.mScanButton.Name = "mScanButton";
      this.mScanButton.UseVisualStyleBackColor = true;
      this.mScanButton.Click += new System.EventHandler(this.OnSearch);
      // 
      // mAddDeviceButton
      // 
      resources.ApplyResources(this.mAddDeviceButton, "mAddDeviceButton");
      this.mAddDeviceButton.Name = "mAddDeviceButton";
      this.mAddDeviceButton.UseVisualStyleBackColor = true;
      this.mAddDeviceButton.Click += new System.EventHandler(this.OnAddDevice);
      // 
      // mDeviceGridControl
      // 
      resources.ApplyResources(this.mDeviceGridControl, "mDeviceGridControl");
      this.mDeviceGridControl.LookAndFeel.UseDefaultLookAndFeel = false;
      this.mDeviceGridControl.LookAndFeel.UseWindowsXPTheme = true;
      this.mDeviceGridControl.MainView = this.mDeviceGridView;
      this.mDeviceGridControl.Name = "mDeviceGridControl";
      this.mDeviceGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.mAppChannelItemComboBox,
            this.mRadioChannelItemComboBox,
            this.mBandwidthItemComboBox,
            this.mPowerItemComboBox,
            this.mDataRateItemComboBox,
            this.mDefaultMacIdTextEdit,
            this.repItemCheckEdit});
      this.mDeviceGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mDeviceGridView});
      // 
      // mDeviceGridView
      // 
      this.mDeviceGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mIdColumn,
            this.mDeviceTypeGridColumn,
            this.mAddressColumn,
            this.mInterfaceColumn,
            this.mDefaultRadioChannelColumn,
            this.mDefaultBandwidthColumn,
            this.mDefaultPowerColumn,
            this.mDefaultDataRateColumn,
            this.mDefaultMacIdColumn,
            this.mApplicationChannelColumn,
            this.mGNSSColumn});
      this.mDeviceGridView.GridControl = this.mDeviceGridControl;
      this.mDeviceGridView.Images = this.mIconList;
      this.mDeviceGridView.Name = "mDeviceGridView";
      this.mDeviceGridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
      this.mDeviceGridView.OptionsBehavior.ImmediateUpdateRowPosition = false;
      this.mDeviceGridView.OptionsCustomization.AllowColumnMoving = false;
      this.mDeviceGridView.OptionsCustomization.AllowFilter = false;
      this.mDeviceGridView.OptionsCustomization.AllowGroup = false;
      this.mDeviceGridView.OptionsCustomization.AllowQuickHideColumns = false;
      this.mDeviceGridView.OptionsLayout.Columns.StoreAllOptions = true;
      this.mDeviceGridView.OptionsLayout.Columns.StoreAppearance = true;
      this.mDeviceGridView.OptionsLayout.StoreAllOptions = true;
      this.mDeviceGridView.OptionsLayout.StoreAppearance = true;
      this.mDeviceGridView.OptionsMenu.EnableColumnMenu = false;
      this.mDeviceGridView.OptionsMenu.EnableFooterMenu = false;
      this.mDeviceGridView.OptionsMenu.EnableGroupPanelMenu = false;
      this.mDeviceGridView.OptionsSelection.MultiSelect = true;
      this.mDeviceGridView.OptionsView.ShowGroupPanel = false;
      this.mDeviceGridView.OptionsView.ShowIndicator = false;
      this.mDeviceGridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.OnCustomDrawCell);
      this.mDeviceGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.OnSelectionChanged);
      this.mDeviceGridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.OnRowUpdated);
      this.mDeviceGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.OnCustomDisplayText);
      this.mDeviceGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.OnValidatingCell);
      // 
      // mIdColumn
      // 
      resources.ApplyResources(this.mIdColumn, "mIdColumn");
      this.mIdColumn.FieldName = "Identity";
      this.mIdColumn.Name = "mIdColumn";
      this.mIdColumn.OptionsColumn.AllowEdit = false;
      this.mIdColumn.OptionsColumn.AllowFocus = false;
      this.mIdColumn.OptionsColumn.ReadOnly = true;
      // 
      // mDeviceTypeGridColumn
      // 
      resources.ApplyResources(this.mDeviceTypeGridColumn, "mDeviceTypeGridColumn");
      this.mDeviceTypeGridColumn.FieldName = "DeviceTypeString";
      this.mDeviceTypeGridColumn.Name = "mDeviceTypeGridColumn";
      this.mDeviceTypeGridColumn.OptionsColumn.AllowEdit = false;
      this.mDeviceTypeGridColumn.OptionsColumn.AllowFocus = false;
      this.mDeviceTypeGridColumn.OptionsColumn.ReadOnly = true;
      // 
      // mAddressColumn
      // 
      resources.ApplyResources(this.mAddressColumn, "mAddressColumn");
      this.mAddressColumn.FieldName = "IPAddressString";
      this.mAddressColumn.Name = "mAddressColumn";
      this.mAddressColumn.OptionsColumn.AllowEdit = false;
      this.mAddressColumn.OptionsColumn.AllowFocus = false;
      this.mAddressColumn.OptionsColumn.ReadOnly = true;
      // 
      // mInterfaceColumn
      // 
      resources.ApplyResources(this.mInterfaceColumn, "mInterfaceColumn");
      this.mInterfaceColumn.FieldName = "InterfaceNumber";
      this.mInterfaceColumn.Name = "mInterfaceColumn";
      this.mInterfaceColumn.OptionsColumn.AllowEdit = false;
      this.mInterfaceColumn.OptionsColumn.ReadOnly = true;
      // 
      // mDefaultRadioChannelColumn
      // 
      resources.ApplyResources(this.mDefaultRadioChannelColumn, "mDefaultRadioChannelColumn");
      this.mDefaultRadioChannelColumn.ColumnEdit = this.mRadioChannelItemComboBox;
      this.mDefaultRadioChannelColumn.FieldName = "DefaultRadioChannel";
      this.mDefaultRadioChannelColumn.Name = "mDefaultRadioChannelColumn";
      // 
      // mRadioChannelItemComboBox
      // 
      resources.ApplyResources(this.mRadioChannelItemComboBox, "mRadioChannelItemComboBox");
      this.mRadioChannelItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mRadioChannelItemComboBox.Buttons"))))});
      this.mRadioChannelItemComboBox.Items.AddRange(new object[] {
            resources.GetString("mRadioChannelItemComboBox.Items"),
            resources.GetString("mRadioChannelItemComboBox.Items1"),
            resources.GetString("mRadioChannelItemComboBox.Items2"),
            resources.GetString("mRadioChannelItemComboBox.Items3"),
            resources.GetString("mRadioChannelItemComboBox.Items4")});
      this.mRadioChannelItemComboBox.Name = "mRadioChannelItemComboBox";
      // 
      // mDefaultBandwidthColumn
      // 
      resources.ApplyResources(this.mDefaultBandwidthColumn, "mDefaultBandwidthColumn");
      this.mDefaultBandwidthColumn.ColumnEdit = this.mBandwidthItemComboBox;
      this.mDefaultBandwidthColumn.FieldName = "DefaultBandwidth";
      this.mDefaultBandwidthColumn.Name = "mDefaultBandwidthColumn";
      // 
      // mBandwidthItemComboBox
      // 
      resources.ApplyResources(this.mBandwidthItemComboBox, "mBandwidthItemComboBox");
      this.mBandwidthItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mBandwidthItemComboBox.Buttons"))))});
      this.mBandwidthItemComboBox.Items.AddRange(new object[] {
            resources.GetString("mBandwidthItemComboBox.Items")});
      this.mBandwidthItemComboBox.Name = "mBandwidthItemComboBox";
      // 
      // mDefaultPowerColumn
      // 
      resources.ApplyResources(this.mDefaultPowerColumn, "mDefaultPowerColumn");
      this.mDefaultPowerColumn.ColumnEdit = this.mPowerItemComboBox;
      this.mDefaultPowerColumn.FieldName = "DefaultTxPower";
      this.mDefaultPowerColumn.Name = "mDefaultPowerColumn";
      // 
      // mPowerItemComboBox
      // 
      resources.ApplyResources(this.mPowerItemComboBox, "mPowerItemComboBox");
      this.mPowerItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mPowerItemComboBox.Buttons"))))});
      this.mPowerItemComboBox.Items.AddRange(new object[] {
            resources.GetString("mPowerItemComboBox.Items"),
            resources.GetString("mPowerItemComboBox.Items1"),
            resources.GetString("mPowerItemComboBox.Items2")});
      this.mPowerItemComboBox.Name = "mPowerItemComboBox";
      // 
      // mDefaultDataRateColumn
      // 
      resources.ApplyResources(this.mDefaultDataRateColumn, "mDefaultDataRateColumn");
      this.mDefaultDataRateColumn.ColumnEdit = this.mDataRateItemComboBox;
      this.mDefaultDataRateColumn.FieldName = "DefaultDataRate";
      this.mDefaultDataRateColumn.Name = "mDefaultDataRateColumn";
      // 
      // mDataRateItemComboBox
      // 
      resources.ApplyResources(this.mDataRateItemComboBox, "mDataRateItemComboBox");
      this.mDataRateItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mDataRateItemComboBox.Buttons"))))});
      this.mDataRateItemComboBox.Items.AddRange(new object[] {
            resources.GetString("mDataRateItemComboBox.Items"),
            resources.GetString("mDataRateItemComboBox.Items1")});
      this.mDataRateItemComboBox.Name = "mDataRateItemComboBox";
      // 
      // mDefaultMacIdColumn
      // 
      resources.ApplyResources(this.mDefaultMacIdColumn, "mDefaultMacIdColumn");
      this.mDefaultMacIdColumn.ColumnEdit = this.mDefaultMacIdTextEdit;
      this.mDefaultMacIdColumn.FieldName = "DefaultMacId";
      this.mDefaultMacIdColumn.Name = "mDefaultMacIdColumn";
      // 
      // mDefaultMacIdTextEdit
      // 
      resources.ApplyResources(this.mDefaultMacIdTextEdit, "mDefaultMacIdTextEdit");
      this.mDefaultMacIdTextEdit.Name = "mDefaultMacIdTextEdit";
      // 
      // mApplicationChannelColumn
      // 
      resources.ApplyResources(this.mApplicationChannelColumn, "mApplicationChannelColumn");
      this.mApplicationChannelColumn.ColumnEdit = this.mAppChannelItemComboBox;
      this.mApplicationChannelColumn.FieldName = "ApplicationChannel";
      this.mApplicationChannelColumn.Name = "mApplicationChannelColumn";
      // 
      // mAppChannelItemComboBox
      // 
      resources.ApplyResources(this.mAppChannelItemComboBox, "mAppChannelItemComboBox");
      this.mAppChannelItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mAppChannelItemComboBox.Buttons"))))});
      this.mAppChannelItemComboBox.Items.AddRange(new object[] {
            resources.GetString("mAppChannelItemComboBox.Items"),
            resources.GetString("mAppChannelItemComboBox.Items1"),
            resources.GetString("mAppChannelItemComboBox.Items2"),
            resources.GetString("mAppChannelItemComboBox.Items3"),
            resources.GetString("mAppChannelItemComboBox.Items4"),
            resources.GetString("mAppChannelItemComboBox.Items5"),
            resources.GetString("mAppChannelItemComboBox.Items6"),
            resources.GetString("mAppChannelItemComboBox.Items7"),
            resources.GetString("mAppChannelItemComboBox.Items8")});
      this.mAppChannelItemComboBox.Name = "mAppChannelItemComboBox";
      this.mAppChannelItemComboBox.PopupFormMinSize = new System.Drawing.Size(0, 120);
      this.mAppChannelItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      // 
      // mGNSSColumn
      // 
      this.mGNSSColumn.AppearanceHeader.Options.UseTextOptions = true;
      this.mGNSSColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.mGNSSColumn, "mGNSSColumn");
      this.mGNSSColumn.ColumnEdit = this.repItemCheckEdit;
      this.mGNSSColumn.FieldName = "HasGNSS";
      this.mGNSSColumn.MaxWidth = 48;
      this.mGNSSColumn.MinWidth = 48;
      this.mGNSSColumn.Name = "mGNSSColumn";
      this.mGNSSColumn.OptionsColumn.AllowFocus = false;
      this.mGNSSColumn.OptionsColumn.ReadOnly = true;
      this.mGNSSColumn.OptionsColumn.TabStop = false;
      // 
      // repItemCheckEdit
      // 
      resources.ApplyResources(this.repItemCheckEdit, "repItemCheckEdit");
      this.repItemCheckEdit.Name = "repItemCheckEdit";
      // 
      // mIconList
      // 
      this.mIconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mIconList.ImageStream")));
      this.mIconList.TransparentColor = System.Drawing.Color.Transparent;
      this.mIconList.Images.SetKeyName(0, "DefaultDeviceState.png");
      this.mIconList.Images.SetKeyName(1, "AvailableDeviceState.png");
      // 
      // mSearchTimer
      // 
      this.mSearchTimer.Interval = 200;
      this.mSearchTimer.Tick += new System.EventHandler(this.OnSearchTimer);
      // 
      // HardwareConfigurationDialog
      // 
      this.AcceptButton = this.mOkButton;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.mCancelButton;
      this.Controls.Add(this.mDeviceGroupBox);
      this.Controls.Add(this.mOkButton);
      this.Controls.Add(this.mCancelButton);
      this.Controls.Add(this.mHelpButton);
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "HardwareConfigurationDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClose);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelp);
      this.mDeviceGroupBox.ResumeLayout(false);
      this.mDeviceGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mDeviceGridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mDeviceGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mRadioChannelItemComboBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mBandwidthItemComboBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mPowerItemComboBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mDataRateItemComboBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mDefaultMacIdTextEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mAppChannelItemComboBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEdit)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion

    private System.Windows.Forms.Button mHelpButton;
    private System.Windows.Forms.Button mCancelButton;
    private System.Windows.Forms.Button mOkButton;
    private System.Windows.Forms.GroupBox mDeviceGroupBox;
    private DevExpress.XtraGrid.GridControl mDeviceGridControl;
    private DevExpress.XtraGrid.Views.Grid.GridView mDeviceGridView;
    private DevExpress.XtraGrid.Columns.GridColumn mIdColumn;
    private System.Windows.Forms.Button mScanButton;
    private DevExpress.XtraGrid.Columns.GridColumn mAddressColumn;
    private DevExpress.XtraGrid.Columns.GridColumn mInterfaceColumn;
    private DevExpress.XtraGrid.Columns.GridColumn mApplicationChannelColumn;
    private System.Windows.Forms.Button mAddDeviceButton;
    private System.Windows.Forms.Button mRemoveButton;
    private System.Windows.Forms.ProgressBar mScanProgressBar;
    private System.Windows.Forms.Label mScanLabel;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.Timer mSearchTimer;
    private DevExpress.XtraGrid.Columns.GridColumn mDefaultRadioChannelColumn;
    private DevExpress.XtraGrid.Columns.GridColumn mDefaultBandwidthColumn;
    private DevExpress.XtraGrid.Columns.GridColumn mDefaultPowerColumn;
    private DevExpress.XtraGrid.Columns.GridColumn mDefaultDataRateColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox mAppChannelItemComboBox;
    private DevExpress.XtraGrid.Columns.GridColumn mDeviceTypeGridColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox mRadioChannelItemComboBox;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox mBandwidthItemComboBox;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox mPowerItemComboBox;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox mDataRateItemComboBox;
    private System.Windows.Forms.ImageList mIconList;
    private DevExpress.XtraGrid.Columns.GridColumn mDefaultMacIdColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit mDefaultMacIdTextEdit;
    private System.Windows.Forms.Button mShutdownButton;
    private DevExpress.XtraGrid.Columns.GridColumn mGNSSColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repItemCheckEdit;
  }
}
