/*
 * Static helpers for the importer and the host window: a process-wide project file name, directory
 * creation that logs instead of throwing, the target folder derived from the source archive path,
 * file name cleaning, the model rotation angle, and an icon size suffix chosen from the monitor
 * DPI. The DPI lookup asks Windows per monitor through user32 and Shcore and falls back to GDI+
 * when that call throws. A lookup that reports failure yields 0, which selects the smallest icons.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using AlleTro.BIMSightImporter.Data;

namespace AlleTro.BIMSightImporter.Utility
{
	// AlleTro.Graphics (the OpenGL bindings) would hide System.Drawing.Graphics here.
	using Graphics = System.Drawing.Graphics;
  class Utility
  {
    /// <summary>
    /// Static, so one value is shared by the whole process; Converter.Run sets it after each
    /// import.
    /// </summary>
    private static string projectFileNameGlobal = string.Empty;

    [DllImport("user32.dll")]
    private static extern IntPtr MonitorFromWindow(IntPtr hwnd, uint dwFlags);

    [DllImport("Shcore.dll")]
    [return: MarshalAs(UnmanagedType.Error)]
    private static extern int GetDpiForMonitor(IntPtr hmonitor, int dpiType, out uint dpiX, out uint dpiY);

    public static void SetProjectFileNameGlobal(string fileName)
    {
      projectFileNameGlobal = fileName;
    }

    public static string GetProjectFileNameGlobal()
    {
      return projectFileNameGlobal;
    }

    /// <summary>
    /// Directory.CreateDirectory also succeeds when the folder already exists; any exception is
    /// logged and swallowed, so callers carry on.
    /// </summary>
    public static void CreateDirectory(string pathString)
    {
      try
      {
        Directory.CreateDirectory(pathString);
      }
      catch (Exception e)
      {
        SharedPrivivexLogging.Log.Write(e.Message + Environment.NewLine + e.StackTrace);
      }
    }

    /// <summary>
    /// Splits on backslashes only, keeps every segment but the last and appends the derived
    /// directory name: C:\Data\Site.abc gives C:\Data\Site. A path written with forward slashes is
    /// a single segment and just loses its last four characters.
    /// </summary>
    public static string CreateTargetProjectPath(string sourceProjectPath)
    {
      string targetProjectName = CreateTargetProjectDirectoryName(sourceProjectPath);
      string projectPath = string.Empty;
      string[] pathSplit = sourceProjectPath.Split('\\');
      for (int i = 0; i < pathSplit.Length; i++)
      {
        if (i == pathSplit.Length - 1)
        {
          projectPath += targetProjectName;
          break;
        }
        projectPath = projectPath + pathSplit[i] + "\\";
      }
      return projectPath;
    }

    private static string CreateTargetProjectDirectoryName(string sourceProjectPath)
    {
      string[] pathSplit = sourceProjectPath.Split('\\');
      if (pathSplit.Length == 0)
      {
        return string.Empty;
      }
      string name = pathSplit[pathSplit.Length - 1];
      // Drops the last four characters, the length of a dot and a three-letter extension; names of
      // four characters or fewer are kept whole.
      if (name.Length > 4)
      {
        name = name.Substring(0, name.Length - 4);
      }
      return name;
    }

    public static string CreateTargetProjectFilePath(string targetProjectPath, string projectFileName)
    {
      return Path.Combine(targetProjectPath, projectFileName);
    }

    /// <summary>
    /// Replaces nine characters with a hyphen; all other characters, including control characters,
    /// pass through unchanged.
    /// </summary>
    public static string CleanFileNameString(string inputString)
    {
      char replacementCharacter = '-';
      inputString = inputString.Replace('\\', replacementCharacter);
      inputString = inputString.Replace('/', replacementCharacter);
      inputString = inputString.Replace(':', replacementCharacter);
      inputString = inputString.Replace('*', replacementCharacter);
      inputString = inputString.Replace('?', replacementCharacter);
      inputString = inputString.Replace('"', replacementCharacter);
      inputString = inputString.Replace('<', replacementCharacter);
      inputString = inputString.Replace('>', replacementCharacter);
      inputString = inputString.Replace('|', replacementCharacter);
      return inputString;
    }

    /// <summary>
    /// Returns minus atan2(Y, X) of the X axis in radians as an invariant-culture string, so values
    /// lie between -π and π; axisY and axisZ are not read. An X axis of (0, 1, 0) gives about
    /// -1.5708.
    /// </summary>
    public static string CalculateAngleForAxis(Vector axisX,
      // ReSharper disable once UnusedParameter.Global
      Vector axisY,
      // ReSharper disable once UnusedParameter.Global
      Vector axisZ)
    {
      return (-1 * (Math.Atan2(axisX.GetY(), axisX.GetX()))).ToString(CultureInfo.InvariantCulture);
    }
		
		/// <summary>
		/// Scales of 125% and 150% share the _128 suffix; 100% and any other value get _64.
		/// </summary>
		public static string GetBigIconSuffix(IntPtr handle)
		{
			ScalesEnum scale = GetScaleFactor(handle);

			switch (scale)
			{
			case ScalesEnum.Scale_125:
			case ScalesEnum.Scale_150:
				return "_128";
			case ScalesEnum.Scale_200:
				return "_256";
			default:
				return "_64";
			}
		}

		/// <summary>
		/// Thresholds are 200%, 150% and 125% of 96 DPI (192, 144 and 120): a 168 DPI monitor maps
		/// to Scale_150, and 0 from a failed lookup maps to Scale_100.
		/// </summary>
		private static ScalesEnum GetScaleFactor(IntPtr handle)
		{
			uint dpi = GetMonitorDpi(handle);
			ScalesEnum scalesEnumVal = ScalesEnum.Scale_100;
			if (dpi >= 192)
			{
				scalesEnumVal = ScalesEnum.Scale_200;
			}
			else if (dpi >= 144)
			{
				scalesEnumVal = ScalesEnum.Scale_150;
			}
			else if (dpi >= (96 * 1.25))
			{
				scalesEnumVal = ScalesEnum.Scale_125;
			}

			return scalesEnumVal;
		}


		
    private enum ScalesEnum
	  {
		  Scale_100 = 0,
		  Scale_125 = 1,
		  Scale_150 = 2,
		  Scale_200 = 3
	  }

    private static uint GetMonitorDpi(IntPtr handle)
		{
			try
			{
				return TryGetMonitorDpi(handle);
			}
			catch (Exception)
			{
				// Not all OS's support the GetDpiForMonitor method.
				// If the application fails, fall back on the older Graphics method.
				return GetMonitorDpiFromGraphics(handle);
			}
		}

		    private static uint TryGetMonitorDpi(IntPtr handle)
		    {
			    const int MDT_EFFECTIVE_DPI = 0;

			    IntPtr hmonitor = MonitorFromWindow(handle, 2);

			    if (hmonitor == IntPtr.Zero)
			    {
				    // Return the default, in case fetching the monitor fails.
				    return 0;
			    }

			    // Only the horizontal DPI is used; MarshalAs(UnmanagedType.Error) hands back the
			    // raw HRESULT, where 0 means success.
			    int result = GetDpiForMonitor(hmonitor, MDT_EFFECTIVE_DPI, out uint xDpi, out _);

			    if (result != 0)
			    {
				    // Return the default, in case fetching the Dpi fails
				    return 0;
			    }

			    return xDpi;
		    }

		    /// <summary>
		    /// Reads the vertical DPI of the window's device context; the float is truncated to
		    /// uint.
		    /// </summary>
		    private static uint GetMonitorDpiFromGraphics(IntPtr handle)
		    {
			    using (Graphics graphics = Graphics.FromHwnd(handle))
			    {
				    return (uint)graphics.DpiY;
			    }
		    }
  }
}
