// Stand-in for the DevExpress XtraGrid grid control and its grid view; the real control is not to
// be had here. Only the members that the configuration dialog calls exist, and the work is handed
// on to the WinForms DataGridView: one row per item of the bound list, in list order or sorted by a
// clicked column header, a column per visible GridColumn, cell texts through the editors and the
// view's events, edits written back to the item.
namespace DevExpress.Data
{
  using System;

  public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

  /// <summary>
  /// Tells that the selected rows changed
  /// </summary>
  public class SelectionChangedEventArgs : EventArgs
  {
  }
}

namespace DevExpress.XtraGrid
{
  using System.Collections;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using DevExpress.XtraEditors.Repository;
  using DevExpress.XtraGrid.Views.Base;
  using DevExpress.XtraGrid.Views.Grid;

  /// <summary>
  /// Look and feel settings
  /// </summary>
  public class LookAndFeelSettings
  {
    public bool UseDefaultLookAndFeel { get; set; }

    public bool UseWindowsXPTheme { get; set; }
  }

  /// <summary>
  /// The grid control: a DataGridView in virtual mode whose rows and cells its MainView fills
  /// </summary>
  public class GridControl : DataGridView
  {
    private object mDataSource;

    public GridControl()
    {
      LookAndFeel = new LookAndFeelSettings();
      RepositoryItems = new List<RepositoryItem>();
      ViewCollection = new List<BaseView>();
      VirtualMode = true;
      AutoGenerateColumns = false;
      AllowUserToAddRows = false;
      AllowUserToDeleteRows = false;
      AllowUserToResizeRows = false;
      SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
    }

    public LookAndFeelSettings LookAndFeel { get; private set; }

    public List<RepositoryItem> RepositoryItems { get; private set; }

    public List<BaseView> ViewCollection { get; private set; }

    public BaseView MainView { get; set; }

    /// <summary>
    /// The bound list; setting it binds the main view to it
    /// </summary>
    public new object DataSource
    {
      get
      {
        return mDataSource;
      }
      set
      {
        mDataSource = value;
        ((GridView)MainView).Bind(this, (IList)value);
      }
    }
  }
}

namespace DevExpress.XtraGrid.Columns
{
  using DevExpress.Utils;
  using DevExpress.XtraEditors.Repository;

  /// <summary>
  /// Options of a column
  /// </summary>
  public class OptionsColumn
  {
    public OptionsColumn()
    {
      AllowEdit = true;
      AllowFocus = true;
      TabStop = true;
    }

    public bool AllowEdit { get; set; }

    public bool AllowFocus { get; set; }

    public bool ReadOnly { get; set; }

    public bool TabStop { get; set; }
  }

  /// <summary>
  /// Text options of a header
  /// </summary>
  public class TextOptions
  {
    public HorzAlignment HAlignment { get; set; }
  }

  /// <summary>
  /// Which appearance options are used
  /// </summary>
  public class AppearanceOptions
  {
    public bool UseTextOptions { get; set; }
  }

  /// <summary>
  /// Appearance of a column header
  /// </summary>
  public class HeaderAppearance
  {
    public HeaderAppearance()
    {
      Options = new AppearanceOptions();
      TextOptions = new TextOptions();
    }

    public AppearanceOptions Options { get; private set; }

    public TextOptions TextOptions { get; private set; }
  }

  /// <summary>
  /// A column of a grid view, showing one property of the bound items
  /// </summary>
  public class GridColumn
  {
    public GridColumn()
    {
      OptionsColumn = new OptionsColumn();
      AppearanceHeader = new HeaderAppearance();
      Visible = true;
      Width = 75;
    }

    public string Name { get; set; }

    public string FieldName { get; set; }

    public string Caption { get; set; }

    public bool Visible { get; set; }

    public int VisibleIndex { get; set; }

    public int Width { get; set; }

    public int MinWidth { get; set; }

    public int MaxWidth { get; set; }

    public RepositoryItem ColumnEdit { get; set; }

    public OptionsColumn OptionsColumn { get; private set; }

    public HeaderAppearance AppearanceHeader { get; private set; }
  }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
  /// <summary>
  /// What a custom drawn cell is
  /// </summary>
  public class GridCellInfo
  {
    public GridCellInfo(GridRowCellState state)
    {
      State = state;
    }

    public GridRowCellState State { get; private set; }
  }
}

namespace DevExpress.XtraGrid.Views.Base
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using DevExpress.XtraGrid.Columns;

  /// <summary>
  /// A view of a grid control
  /// </summary>
  public class BaseView : Component, ISupportInitialize
  {
    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }
  }

  /// <summary>
  /// Painting helpers handed to a custom draw handler
  /// </summary>
  public class GraphicsCache
  {
    public GraphicsCache()
    {
      Paint = new CachePaint();
    }

    public CachePaint Paint { get; private set; }
  }

  /// <summary>
  /// Draws the parts of a cell
  /// </summary>
  public class CachePaint
  {
    public void DrawFocusRectangle(Graphics graphics, Rectangle bounds, Color foreColor, Color backColor)
    {
      ControlPaint.DrawFocusRectangle(graphics, bounds, foreColor, backColor);
    }
  }

  /// <summary>
  /// Colours and font of a cell
  /// </summary>
  public class AppearanceObject
  {
    public Color ForeColor { get; set; }

    public Color BackColor { get; set; }

    public Font Font { get; set; }

    public Brush GetBackBrush(GraphicsCache cache)
    {
      return new SolidBrush(BackColor);
    }
  }

  public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

  /// <summary>
  /// Lets a handler draw a cell; Handled leaves the cell to it
  /// </summary>
  public class RowCellCustomDrawEventArgs : EventArgs
  {
    public Graphics Graphics { get; set; }

    public Rectangle Bounds { get; set; }

    public object Cell { get; set; }

    public GridColumn Column { get; set; }

    public int RowHandle { get; set; }

    public string DisplayText { get; set; }

    public AppearanceObject Appearance { get; set; }

    public GraphicsCache Cache { get; set; }

    public bool Handled { get; set; }
  }

  public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

  /// <summary>
  /// Lets a handler change the text of a cell
  /// </summary>
  public class CustomColumnDisplayTextEventArgs : EventArgs
  {
    public GridColumn Column { get; set; }

    public object Value { get; set; }

    public string DisplayText { get; set; }
  }

  public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

  /// <summary>
  /// Tells which row an event is about
  /// </summary>
  public class RowObjectEventArgs : EventArgs
  {
    public RowObjectEventArgs(int rowHandle)
    {
      RowHandle = rowHandle;
    }

    public int RowHandle { get; private set; }
  }
}
