// Stand-in for the DevExpress XtraEditors repository items and editor types that the
// configuration dialog uses; the real controls are not to be had here. Only the members that the
// dialog calls exist. The grid stand-in (Grid.cs) asks these items for display texts and parsed
// values.
namespace DevExpress.Utils
{
  /// <summary>
  /// When a cell editor opens
  /// </summary>
  public enum EditorShowMode { Default, MouseUp }

  /// <summary>
  /// Horizontal text alignment
  /// </summary>
  public enum HorzAlignment { Default, Near, Center, Far }
}

namespace DevExpress.XtraEditors.Controls
{
  using System;

  /// <summary>
  /// Kinds of editor buttons
  /// </summary>
  public enum ButtonPredefines { Combo }

  /// <summary>
  /// Text editing styles of a combo box
  /// </summary>
  public enum TextEditStyles { Standard, DisableTextEditor }

  /// <summary>
  /// A button of a button editor
  /// </summary>
  public class EditorButton
  {
    public EditorButton(ButtonPredefines kind)
    {
    }
  }

  public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

  /// <summary>
  /// Lets a handler change the text shown for a value
  /// </summary>
  public class CustomDisplayTextEventArgs : EventArgs
  {
    public CustomDisplayTextEventArgs(object value, string displayText)
    {
      Value = value;
      DisplayText = displayText;
    }

    public object Value { get; private set; }

    public string DisplayText { get; set; }
  }

  public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

  /// <summary>
  /// Lets a handler convert between a value and its edited form
  /// </summary>
  public class ConvertEditValueEventArgs : EventArgs
  {
    public ConvertEditValueEventArgs(object value)
    {
      Value = value;
    }

    public object Value { get; set; }

    public bool Handled { get; set; }
  }

  public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

  /// <summary>
  /// Lets a handler check and change an edited value before it is stored
  /// </summary>
  public class BaseContainerValidateEditorEventArgs : EventArgs
  {
    public BaseContainerValidateEditorEventArgs(object value)
    {
      Value = value;
      Valid = true;
    }

    public object Value { get; set; }

    public bool Valid { get; set; }
  }
}

namespace DevExpress.XtraEditors.Repository
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using DevExpress.XtraEditors.Controls;

  /// <summary>
  /// Settings of a cell editor
  /// </summary>
  public class RepositoryItem : Component, ISupportInitialize
  {
    public string Name { get; set; }

    public event CustomDisplayTextEventHandler CustomDisplayText;

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }

    /// <summary>
    /// The text shown for a value: its own text, then the CustomDisplayText handlers
    /// </summary>
    internal virtual string GetDisplayText(object value)
    {
      CustomDisplayTextEventArgs e = new CustomDisplayTextEventArgs(value, Convert.ToString(value));
      if (CustomDisplayText != null)
      {
        CustomDisplayText(this, e);
      }
      return e.DisplayText;
    }

    /// <summary>
    /// The value that an edited text stands for
    /// </summary>
    internal virtual object ParseEditText(object value)
    {
      return value;
    }
  }

  /// <summary>
  /// Settings of a check box cell editor
  /// </summary>
  public class RepositoryItemCheckEdit : RepositoryItem
  {
  }

  /// <summary>
  /// Settings of a text cell editor
  /// </summary>
  public class RepositoryItemTextEdit : RepositoryItem
  {
    public event ConvertEditValueEventHandler FormatEditValue;

    public event ConvertEditValueEventHandler ParseEditValue;

    internal override string GetDisplayText(object value)
    {
      ConvertEditValueEventArgs e = new ConvertEditValueEventArgs(value);
      if (FormatEditValue != null)
      {
        FormatEditValue(this, e);
      }
      return e.Handled ? Convert.ToString(e.Value) : base.GetDisplayText(value);
    }

    internal override object ParseEditText(object value)
    {
      ConvertEditValueEventArgs e = new ConvertEditValueEventArgs(value);
      if (ParseEditValue != null)
      {
        ParseEditValue(this, e);
      }
      return e.Value;
    }
  }

  /// <summary>
  /// Settings of a combo box cell editor
  /// </summary>
  public class RepositoryItemComboBox : RepositoryItemTextEdit
  {
    public RepositoryItemComboBox()
    {
      Buttons = new List<EditorButton>();
      Items = new List<object>();
    }

    public List<EditorButton> Buttons { get; private set; }

    public List<object> Items { get; private set; }

    public Size PopupFormMinSize { get; set; }

    public TextEditStyles TextEditStyle { get; set; }
  }
}
