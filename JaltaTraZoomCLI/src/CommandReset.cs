/*
 * Resets the application by killing every running "JaltaTra Zoom" process and then deleting its
 * Privivex folders under roaming AppData and ProgramData, reporting the result as a CommandResult.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace JaltaTra.ZoomCLI;

internal class CommandReset
{
	public static CommandResult Delete()
	{
		Process[] processesByName = Process.GetProcessesByName("JaltaTra Zoom");
		for (int i = 0; i < processesByName.Length; i++)
		{
			processesByName[i].Kill();
		}

		// The pause gives the killed processes time to release file handles before the folders are
		// deleted.
		Thread.Sleep(1000);
		string cachePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Privivex");
		string dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Privivex");
		try
		{
			// If this folder is missing, the exception skips the second delete and the reset
			// reports failure.
			Directory.Delete(cachePath, recursive: true);
			Directory.Delete(dataPath, recursive: true);
			
			string message = 
				"Deleted " + cachePath + System.Environment.NewLine +
				"Deleted " + dataPath;

			return new CommandResult(success: true, message);
		}
		catch (Exception exception)
		{
			return new CommandResult(success: false, exception);
		}
	}
}
