using System;

namespace AlleTro
{
  class ZoomCliStarter
  {
    /// <summary>
    /// Any other argument returns without starting a process; comparison is exact and
    /// case-sensitive. A null arg throws before the try.
    /// </summary>
    public static void StartCLI(string arg)
    {
      // NOTE: only assist with "!report" and "!reset" for now
      if (!arg.Equals("!report") && !arg.Equals("!reset"))
        return;
      // Start failures are caught and written to the console only; no process is awaited.
      try
      {
        // NOTE: fire and forget...
        System.Diagnostics.Process.Start(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(ZoomCliStarter).Assembly.Location), "JaltaTra.ZoomCLI.exe"), arg);
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex);
      }
    }
  }
}
