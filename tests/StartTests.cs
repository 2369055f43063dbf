/*
 * Starts the built viewer under mono in a private home folder and checks its log, and checks that
 * loading a malformed language file reports an error.
 */
using System;
using System.Diagnostics;
using System.IO;
using IfcViewer;
using Xunit;

namespace JaltaTraZoom.Tests
{
    /// <summary>S1, S2: the viewer's start, up to the licence gate.</summary>
    public class StartTests
    {
        [Fact]
        public void Start_LogsItsStepsAndEndsAtTheLicenceGate()
        {
            // A unique temporary home keeps this run's settings and log apart from the user's and
            // from other runs.
            string home = Path.Combine(Path.GetTempPath(), "zoomstart-" + Guid.NewGuid().ToString("N"));
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../AlleTro/bin/Debug/net48/JaltaTra Zoom.exe"));
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" -robotscript=none.txt") { UseShellExecute = false };
            psi.EnvironmentVariables["HOME"] = home;
            // With XDG_CONFIG_HOME removed, mono puts the application data folder under
            // HOME/.config, where the log is read below.
            psi.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
            try
            {
                using (Process process = Process.Start(psi))
                {
                    // Waits two minutes at most; the run ends by itself at the licence gate with
                    // exit code 0.
                    Assert.True(process.WaitForExit(120000));
                    Assert.Equal(0, process.ExitCode);
                }
                string log = File.ReadAllText(Path.Combine(home, ".config", "Privivex", "JaltaTra Zoom", "log.txt"));
                Assert.Contains("OpenGL Version: 4.5 stand-in", log);
                Assert.Contains("-robotscript=none.txt", log);
                Assert.Contains("Starting application activation", log);
                // The gate's message must be the last text in the log.
                Assert.EndsWith("Not activated and no valid license found", log.TrimEnd());
            }
            finally
            {
                // Removes the whole temporary home even when an assert failed.
                if (Directory.Exists(home)) Directory.Delete(home, true);
            }
        }

        [Fact]
        public void LoadLanguage_FileThatIsNoLanguageFile_IsAnError()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "languages");
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "xx.txt");
            File.WriteAllText(file, "no tag and text here\n");
            try
            {
                // isError is true for a file whose only line has no tag and text.
                Assert.True(DNETViewerController.LoadLanguage("xx").isError());
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
