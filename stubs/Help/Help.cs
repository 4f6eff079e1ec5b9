// Stand-in for the host application's help system, which is not to be had here: it only reports
// the topic that was asked for, on one line of standard output.
namespace Vector.CANalyzer
{
  using System;

  /// <summary>
  /// The host's help
  /// </summary>
  public static class Help
  {
    /// <summary>
    /// Shows the help topic with the given id
    /// </summary>
    public static void ShowHelp(string topic)
    {
      Console.WriteLine("Help topic " + topic);
    }
  }
}
