[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Vector.CANalyzer.Wlan.Tests
{
  using System;
  using System.Diagnostics;
  using System.Linq;
  using System.Reflection;
  using System.Runtime.ExceptionServices;
  using System.Threading;
  using System.Windows.Forms;

  /// <summary>
  /// Drives forms as a user does: on a UI thread, through their controls, answering modal forms
  /// </summary>
  public static class Ui
  {
    /// <summary>
    /// Runs the action on a new STA thread and rethrows what it threw
    /// </summary>
    public static void Run(Action action)
    {
      Exception error = null;
      Thread thread = new Thread(() =>
      {
        try
        {
          action();
        }
        catch (Exception e)
        {
          error = e;
        }
      });
      thread.SetApartmentState(ApartmentState.STA);
      thread.Start();
      thread.Join();
      if (error != null)
      {
        ExceptionDispatchInfo.Capture(error).Throw();
      }
    }

    /// <summary>
    /// A private field of a form, such as one of its controls
    /// </summary>
    public static T Get<T>(object owner, string field)
    {
      return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    /// <summary>
    /// Once a form of the given type name shows, hands it to the answer (from the message loop)
    /// </summary>
    public static void Answer(string typeName, Action<Form> answer)
    {
      System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
      timer.Interval = 100;
      timer.Tick += (s, e) =>
      {
        Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible);
        if (form != null)
        {
          timer.Stop();
          answer(form);
        }
      };
      timer.Start();
    }

    /// <summary>
    /// What a click on a column header does: raise the grid's ColumnHeaderMouseClick event
    /// </summary>
    public static void ClickHeader(DataGridView grid, string column)
    {
      DataGridViewCellMouseEventArgs click = new DataGridViewCellMouseEventArgs(grid.Columns[column].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
      typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { click });
    }

    /// <summary>
    /// The text of a message box
    /// </summary>
    public static string MessageText(Form messageBox)
    {
      return Get<string>(messageBox, "msgbox_text");
    }

    /// <summary>
    /// Pumps messages until the condition holds or the time is up
    /// </summary>
    public static bool WaitFor(Func<bool> condition, int milliseconds)
    {
      Stopwatch watch = Stopwatch.StartNew();
      while (!condition() && (watch.ElapsedMilliseconds < milliseconds))
      {
        Application.DoEvents();
        Thread.Sleep(20);
      }
      return condition();
    }
  }
}
