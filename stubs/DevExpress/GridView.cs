// Stand-in for the DevExpress XtraGrid grid view; the real control is not to be had here. It
// hands its work on to the DataGridView of its GridControl (see Grid.cs): rows in list order or
// sorted by the column whose header was clicked, columns by VisibleIndex, texts through the
// editors and CustomColumnDisplayText, edits through ParseEditValue and ValidatingEditor into the
// item, then RowUpdated.
namespace DevExpress.XtraGrid.Views.Grid
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Globalization;
  using System.Linq;
  using System.Windows.Forms;
  using DevExpress.Data;
  using DevExpress.Utils;
  using DevExpress.XtraEditors.Controls;
  using DevExpress.XtraEditors.Repository;
  using DevExpress.XtraGrid.Columns;
  using DevExpress.XtraGrid.Views.Base;
  using DevExpress.XtraGrid.Views.Grid.ViewInfo;

  /// <summary>
  /// States of a cell handed to a custom draw handler
  /// </summary>
  [Flags]
  public enum GridRowCellState
  {
    Default = 0,
    Selected = 1,
    Focused = 2,
    FocusedCell = 4,
    GridFocused = 8
  }

  /// <summary>
  /// DevExpress uses ImmediateUpdateRowPosition to decide whether an edited row moves to its sorted
  /// place at once. Nothing in this stub reads it, so rows are re-sorted only on a header click or
  /// on a ListChanged from an IBindingList.
  /// </summary>
  public class OptionsBehavior
  {
    public EditorShowMode EditorShowMode { get; set; }

    public bool ImmediateUpdateRowPosition { get; set; }
  }

  /// <summary>
  /// Nothing in this stub reads these options, so columns cannot be moved, filtered, grouped or
  /// hidden here whatever they hold. In DevExpress they switch those features on and off.
  /// </summary>
  public class OptionsCustomization
  {
    public bool AllowColumnMoving { get; set; }

    public bool AllowFilter { get; set; }

    public bool AllowGroup { get; set; }

    public bool AllowQuickHideColumns { get; set; }
  }

  public class OptionsLayoutColumns
  {
    public bool StoreAllOptions { get; set; }

    public bool StoreAppearance { get; set; }
  }

  public class OptionsLayout : OptionsLayoutColumns
  {
    public OptionsLayout()
    {
      Columns = new OptionsLayoutColumns();
    }

    public OptionsLayoutColumns Columns { get; private set; }
  }

  /// <summary>
  /// Nothing in this stub reads these options, and no column, footer or group panel menu exists
  /// here. In DevExpress they turn those menus on and off.
  /// </summary>
  public class OptionsMenu
  {
    public bool EnableColumnMenu { get; set; }

    public bool EnableFooterMenu { get; set; }

    public bool EnableGroupPanelMenu { get; set; }
  }

  public class OptionsSelection
  {
    /// <summary>
    /// This is copied to the grid only when Bind runs, so setting it later has no effect here. In
    /// DevExpress a change applies to the view at once.
    /// </summary>
    public bool MultiSelect { get; set; }
  }

  public class OptionsView
  {
    public OptionsView()
    {
      ShowGroupPanel = true;
      ShowIndicator = true;
    }

    /// <summary>
    /// Nothing in this stub reads ShowGroupPanel, so no group panel is shown even though it
    /// defaults to true, as in DevExpress. ShowIndicator is read only once, in Bind.
    /// </summary>
    public bool ShowGroupPanel { get; set; }

    public bool ShowIndicator { get; set; }
  }

  /// <summary>
  /// A view that shows the bound list as rows and the GridColumns as columns
  /// </summary>
  public class GridView : BaseView
  {
    #region Fields
    private GridControl mGrid;
    private IList mList;
    private PropertyDescriptorCollection mProperties;
    private object mEditValue;
    private int[] mOrder;
    private GridColumn mSortColumn;
    private bool mSortDescending;
    #endregion

    public GridView()
    {
      Columns = new List<GridColumn>();
      OptionsBehavior = new OptionsBehavior();
      OptionsCustomization = new OptionsCustomization();
      OptionsLayout = new OptionsLayout();
      OptionsMenu = new OptionsMenu();
      OptionsSelection = new OptionsSelection();
      OptionsView = new OptionsView();
    }

    #region Properties
    /// <summary>
    /// The columns are read only when Bind runs, that is, when the GridControl's DataSource is set.
    /// Columns added or changed after that do not show here, whereas DevExpress updates the view.
    /// </summary>
    public List<GridColumn> Columns { get; private set; }

    public GridControl GridControl { get; set; }

    public object Images { get; set; }

    public string Name { get; set; }

    public OptionsBehavior OptionsBehavior { get; private set; }

    public OptionsCustomization OptionsCustomization { get; private set; }

    public OptionsLayout OptionsLayout { get; private set; }

    public OptionsMenu OptionsMenu { get; private set; }

    public OptionsSelection OptionsSelection { get; private set; }

    public OptionsView OptionsView { get; private set; }

    /// <summary>
    /// The column of the current cell
    /// </summary>
    public GridColumn FocusedColumn
    {
      get
      {
        return (mGrid.CurrentCell == null) ? null : GetColumn(mGrid.CurrentCell.ColumnIndex);
      }
    }

    public int SelectedRowsCount
    {
      get
      {
        return mGrid.SelectedRows.Count;
      }
    }
    #endregion

    #region Events
    public event RowCellCustomDrawEventHandler CustomDrawCell;

    public event SelectionChangedEventHandler SelectionChanged;

    public event RowObjectEventHandler RowUpdated;

    public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

    public event BaseContainerValidateEditorEventHandler ValidatingEditor;
    #endregion

    #region Methods
    public void Invalidate()
    {
      mGrid.Invalidate();
    }

    /// <summary>
    /// Shows the current values of the items
    /// </summary>
    public void RefreshData()
    {
      mGrid.Invalidate();
    }

    public void SelectRow(int rowHandle)
    {
      mGrid.Rows[rowHandle].Selected = true;
    }

    /// <summary>
    /// The item shown in a row
    /// </summary>
    public object GetRow(int rowHandle)
    {
      return mList[mOrder[rowHandle]];
    }

    /// <summary>
    /// The row that shows the list item of the given index
    /// </summary>
    public int GetRowHandle(int dataSourceIndex)
    {
      return Array.IndexOf(mOrder, dataSourceIndex);
    }

    /// <summary>
    /// The selected row handles, in ascending order
    /// </summary>
    public int[] GetSelectedRows()
    {
      return mGrid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
    }

    /// <summary>
    /// Binds the view to a list: builds the grid's columns and follows the list's changes
    /// </summary>
    internal void Bind(GridControl grid, IList list)
    {
      mGrid = grid;
      mList = list;
      mProperties = ListBindingHelper.GetListItemProperties(list);

      grid.MultiSelect = OptionsSelection.MultiSelect;
      grid.RowHeadersVisible = OptionsView.ShowIndicator;
      grid.Columns.Clear();
      foreach (GridColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
      {
        DataGridViewColumn gridColumn;
        if (column.ColumnEdit is RepositoryItemCheckEdit)
        {
          gridColumn = new DataGridViewCheckBoxColumn();
        }
        else if (column.ColumnEdit is RepositoryItemComboBox)
        {
          gridColumn = new DataGridViewColumn(new ComboCell());
        }
        else
        {
          gridColumn = new DataGridViewColumn(new EditCell());
        }
        gridColumn.Name = column.Name;
        gridColumn.HeaderText = column.Caption;
        gridColumn.Width = column.Width;
        gridColumn.ReadOnly = !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly;
        gridColumn.Tag = column;
        gridColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
        grid.Columns.Add(gridColumn);
      }

      grid.CellValueNeeded += OnCellValueNeeded;
      grid.CellFormatting += OnCellFormatting;
      grid.CellPainting += OnCellPainting;
      grid.CellValidating += OnCellValidating;
      grid.CellValuePushed += OnCellValuePushed;
      grid.CellMouseUp += OnCellMouseUp;
      grid.SelectionChanged += OnGridSelectionChanged;
      grid.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
      IBindingList bindingList = list as IBindingList;
      if (bindingList != null)
      {
        bindingList.ListChanged += OnListChanged;
      }
      Sort();
      grid.RowCount = list.Count;
    }

    /// <summary>
    /// Orders the rows by the sort column's values (by their texts where the values do not compare)
    /// </summary>
    private void Sort()
    {
      IEnumerable<int> order = Enumerable.Range(0, mList.Count);
      if (mSortColumn != null)
      {
        PropertyDescriptor property = mProperties.Find(mSortColumn.FieldName, false);
        Func<int, object> key = i =>
        {
          object value = property.GetValue(mList[i]);
          return (value as IComparable) ?? GetDisplayText(mSortColumn, value);
        };
        order = mSortDescending ? order.OrderByDescending(key) : order.OrderBy(key);
      }
      mOrder = order.ToArray();
    }

    /// <summary>
    /// The text of a cell: its editor's text, then the CustomColumnDisplayText handlers
    /// </summary>
    private string GetDisplayText(GridColumn column, object value)
    {
      CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs();
      e.Column = column;
      e.Value = value;
      e.DisplayText = (column.ColumnEdit != null) ? column.ColumnEdit.GetDisplayText(value) : Convert.ToString(value);
      if (CustomColumnDisplayText != null)
      {
        CustomColumnDisplayText(this, e);
      }
      return e.DisplayText;
    }

    private GridColumn GetColumn(int columnIndex)
    {
      return (GridColumn)mGrid.Columns[columnIndex].Tag;
    }

    private PropertyDescriptor GetProperty(int columnIndex)
    {
      return mProperties.Find(GetColumn(columnIndex).FieldName, false);
    }
    #endregion

    #region Event handling
    private void OnListChanged(object sender, ListChangedEventArgs e)
    {
      Sort();
      if (mGrid.RowCount != mList.Count)
      {
        mGrid.RowCount = mList.Count;
      }
      mGrid.Invalidate();
    }

    private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
    {
      if (e.RowIndex < mList.Count)
      {
        e.Value = GetProperty(e.ColumnIndex).GetValue(GetRow(e.RowIndex));
      }
    }

    private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      if ((e.RowIndex >= 0) && !(mGrid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
      {
        e.Value = GetDisplayText(GetColumn(e.ColumnIndex), e.Value);
        e.FormattingApplied = true;
      }
    }

    private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
      if ((e.RowIndex < 0) || (e.ColumnIndex < 0) || (CustomDrawCell == null))
      {
        return;
      }

      GridRowCellState state = GridRowCellState.Default;
      bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
      if (selected)
      {
        state |= GridRowCellState.Selected;
      }
      DataGridViewCell current = mGrid.CurrentCell;
      if ((current != null) && (current.RowIndex == e.RowIndex))
      {
        state |= GridRowCellState.Focused;
        if (current.ColumnIndex == e.ColumnIndex)
        {
          state |= GridRowCellState.FocusedCell;
        }
      }
      if (mGrid.ContainsFocus)
      {
        state |= GridRowCellState.GridFocused;
      }

      RowCellCustomDrawEventArgs args = new RowCellCustomDrawEventArgs();
      args.Graphics = e.Graphics;
      args.Bounds = e.CellBounds;
      args.Cell = new GridCellInfo(state);
      args.Column = GetColumn(e.ColumnIndex);
      args.RowHandle = e.RowIndex;
      args.DisplayText = Convert.ToString(e.FormattedValue);
      args.Appearance = new AppearanceObject();
      args.Appearance.ForeColor = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
      args.Appearance.BackColor = selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor;
      args.Appearance.Font = e.CellStyle.Font;
      args.Cache = new GraphicsCache();

      e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border);
      CustomDrawCell(this, args);
      e.Handled = args.Handled;
    }

    /// <summary>
    /// An edited text goes through the editor's ParseEditValue and the ValidatingEditor handlers,
    /// and is converted to the property's type; a value that fails is refused
    /// </summary>
    private void OnCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
      if (!mGrid.IsCurrentCellInEditMode)
      {
        return;
      }

      DataGridViewRow row = mGrid.Rows[e.RowIndex];
      try
      {
        GridColumn column = GetColumn(e.ColumnIndex);
        object value = (column.ColumnEdit != null) ? column.ColumnEdit.ParseEditText(e.FormattedValue) : e.FormattedValue;
        BaseContainerValidateEditorEventArgs args = new BaseContainerValidateEditorEventArgs(value);
        if (ValidatingEditor != null)
        {
          ValidatingEditor(this, args);
        }
        if (!args.Valid)
        {
          e.Cancel = true;
          return;
        }

        Type type = GetProperty(e.ColumnIndex).PropertyType;
        value = args.Value;
        if ((value != null) && !type.IsInstanceOfType(value))
        {
          value = Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
        }
        mEditValue = value;
        row.ErrorText = string.Empty;
      }
      catch (Exception ex)
      {
        row.ErrorText = ex.Message;
        e.Cancel = true;
      }
    }

    /// <summary>
    /// Writes the value that passed OnCellValidating to the item
    /// </summary>
    private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
    {
      GetProperty(e.ColumnIndex).SetValue(GetRow(e.RowIndex), mEditValue);
      if (RowUpdated != null)
      {
        RowUpdated(this, new RowObjectEventArgs(e.RowIndex));
      }
    }

    private void OnCellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
    {
      if ((OptionsBehavior.EditorShowMode == EditorShowMode.MouseUp) && (e.RowIndex >= 0)
        && (Control.ModifierKeys == Keys.None))
      {
        mGrid.BeginEdit(true);
      }
    }

    /// <summary>
    /// A click on a header sorts by its column, ascending first, then the other way round
    /// </summary>
    private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      GridColumn column = GetColumn(e.ColumnIndex);
      mSortDescending = (column == mSortColumn) && !mSortDescending;
      mSortColumn = column;
      foreach (DataGridViewColumn gridColumn in mGrid.Columns)
      {
        gridColumn.HeaderCell.SortGlyphDirection = (gridColumn.Index != e.ColumnIndex) ? SortOrder.None
          : mSortDescending ? SortOrder.Descending : SortOrder.Ascending;
      }
      Sort();
      mGrid.Invalidate();
    }

    private void OnGridSelectionChanged(object sender, EventArgs e)
    {
      if (SelectionChanged != null)
      {
        SelectionChanged(this, new SelectionChangedEventArgs());
      }
    }
    #endregion
  }

  /// <summary>
  /// A cell edited with a text box; OnCellValidating parses the edited text, not the grid
  /// </summary>
  internal class EditCell : DataGridViewTextBoxCell
  {
    public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
    {
      return formattedValue;
    }
  }

  /// <summary>
  /// A cell edited with a combo box
  /// </summary>
  internal class ComboCell : EditCell
  {
    public override Type EditType
    {
      get
      {
        return typeof(ComboEditingControl);
      }
    }

    public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
    {
      ComboEditingControl combo = (ComboEditingControl)DataGridView.EditingControl;
      RepositoryItemComboBox item = (RepositoryItemComboBox)((GridColumn)OwningColumn.Tag).ColumnEdit;
      combo.DropDownStyle = (item.TextEditStyle == TextEditStyles.DisableTextEditor) ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
      combo.Items.Clear();
      combo.Items.AddRange(item.Items.ToArray());
      combo.Text = Convert.ToString(initialFormattedValue);
      combo.EditingControlValueChanged = false;
    }
  }

  /// <summary>
  /// The combo box that edits a ComboCell
  /// </summary>
  internal class ComboEditingControl : ComboBox, IDataGridViewEditingControl
  {
    public DataGridView EditingControlDataGridView { get; set; }

    public object EditingControlFormattedValue
    {
      get
      {
        return Text;
      }
      set
      {
        Text = Convert.ToString(value);
      }
    }

    public int EditingControlRowIndex { get; set; }

    public bool EditingControlValueChanged { get; set; }

    public Cursor EditingPanelCursor
    {
      get
      {
        return Cursors.Default;
      }
    }

    public bool RepositionEditingControlOnValueChange
    {
      get
      {
        return false;
      }
    }

    public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
    {
      Font = dataGridViewCellStyle.Font;
    }

    public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
    {
      Keys key = keyData & Keys.KeyCode;
      return (key == Keys.Up) || (key == Keys.Down) || (key == Keys.Home) || (key == Keys.End) || !dataGridViewWantsInputKey;
    }

    public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
    {
      return Text;
    }

    public void PrepareEditingControlForEdit(bool selectAll)
    {
    }

    protected override void OnTextChanged(EventArgs e)
    {
      base.OnTextChanged(e);
      NotifyChanged();
    }

    protected override void OnSelectedIndexChanged(EventArgs e)
    {
      base.OnSelectedIndexChanged(e);
      NotifyChanged();
    }

    private void NotifyChanged()
    {
      EditingControlValueChanged = true;
      if (EditingControlDataGridView != null)
      {
        EditingControlDataGridView.NotifyCurrentCellDirty(true);
      }
    }
  }
}
