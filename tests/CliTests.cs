/*
 * Runs the support CLI under mono as a child process whose HOME is a fresh temporary folder,
 * seeded with a data folder (logs and cache), crash dumps of two programs and a Desktop. Each test
 * passes an argument and standard input, reads the output, then opens the zip the tool left on the
 * Desktop. xUnit builds a new instance per test, so each test gets its own home, which Dispose
 * deletes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Xunit;

namespace JaltaTraZoom.Tests
{
    /// <summary>Runs the support CLI as its user does, with the special folders under a temporary home.</summary>
    public class CliTests : IDisposable
    {
        /// <summary>
        /// The GUID suffix keeps concurrent test runs from sharing a home.
        /// </summary>
        readonly string _home = Path.Combine(Path.GetTempPath(), "zoomcli-" + Guid.NewGuid().ToString("N"));
        string Desktop => Path.Combine(_home, "Desktop");
        string Data => Path.Combine(_home, ".config", "Privivex");
        string Dumps => Path.Combine(_home, ".local", "share", "CrashDumps");

        public CliTests()
        {
            Directory.CreateDirectory(Path.Combine(Data, "logs"));
            Directory.CreateDirectory(Path.Combine(Data, "cache"));
            Directory.CreateDirectory(Dumps);
            Directory.CreateDirectory(Desktop);
            File.WriteAllText(Path.Combine(Data, "logs", "zoom.log"), "log");
            File.WriteAllText(Path.Combine(Data, "cache", "big.bin"), "cached");
            // Only this dump's name matches the program; Other.exe's dump is there to prove dumps
            // of other programs are skipped.
            File.WriteAllText(Path.Combine(Dumps, "JaltaTra Zoom.exe.1.dmp"), "dump");
            File.WriteAllText(Path.Combine(Dumps, "Other.exe.1.dmp"), "dump");
        }

        public void Dispose() => Directory.Delete(_home, true);

        string Run(string args, string input)
        {
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "JaltaTra.ZoomCLI.exe") + "\" " + args)
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true,
            };
            psi.EnvironmentVariables["HOME"] = _home;
            // Removing these makes the tool derive its folders from HOME rather than from the
            // runner's own settings.
            foreach (var v in new[] { "XDG_CONFIG_HOME", "XDG_DATA_HOME", "XDG_DESKTOP_DIR" })
                psi.EnvironmentVariables.Remove(v);
            using var p = Process.Start(psi);
            p.StandardInput.Write(input);
            // Closing input lets any further prompt read end of stream instead of waiting forever.
            p.StandardInput.Close();
            // Output is read to the end before waiting, so the child cannot stall on a full pipe.
            string output = p.StandardOutput.ReadToEnd();
            // A 60 s limit makes a hung tool fail the test instead of blocking the run.
            Assert.True(p.WaitForExit(60000));
            return output;
        }

        string[] Entries(string prefix)
        {
            // Single fails when no archive or more than one matches the prefix.
            string zip = Directory.GetFiles(Desktop, prefix + " JaltaTra Zoom *.zip").Single();
            using var archive = ZipFile.OpenRead(zip);
            // Separators are normalized so the path assertions hold whichever separator the
            // archive stored.
            return archive.Entries.Select(e => e.FullName.Replace('\\', '/')).ToArray();
        }

        [Fact]
        public void Report_ArchivesDataAndOwnCrashDumps_SkippingCache()
        {
            string output = Run("!report", "\n");
            Assert.Contains("Created archive at", output);
            string[] entries = Entries("Report");
            Assert.Contains("PrivivexCopy/logs/zoom.log", entries);
            Assert.Contains("PrivivexCopy/JaltaTra Zoom.exe.1.dmp", entries);
            Assert.DoesNotContain(entries, e => e.Contains("big.bin") || e.Contains("Other.exe"));
            // The intermediate copy must be removed once archived.
            Assert.False(Directory.Exists(Path.Combine(_home, ".config", "PrivivexCopy")));
        }

        [Fact]
        public void Report_WithoutDataFolder_FailsAndWritesNoArchive()
        {
            Directory.Delete(Data, true);
            string output = Run("!report", "\n");
            Assert.Contains("Source directory not found", output);
            Assert.Empty(Directory.GetFiles(Desktop));
        }

        [Fact]
        public void Reset_WritesBackupThenDeletesBothDataFolders()
        {
            // The common data folder lies outside HOME, so the test creates it itself to see it
            // deleted.
            string common = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Privivex");
            Directory.CreateDirectory(common);
            string output = Run("!reset", "\n");
            Assert.Contains("Deleted " + Data, output);
            Assert.Contains("PrivivexCopy/logs/zoom.log", Entries("Backup"));
            Assert.False(Directory.Exists(Data));
            Assert.False(Directory.Exists(common));
        }

        [Fact]
        public void NoArgument_PromptsUntilValidCommand_UnknownArgumentPrintsHelp()
        {
            // Input is one invalid command, then a valid one, then the newline its prompt waits
            // for.
            string output = Run("", "bogus\n!report\n\n");
            Assert.Contains("Commands:", output);
            Assert.Contains("Invalid operation.", output);
            Assert.Contains("Created archive at", output);

            output = Run("bogus", "\n");
            Assert.Contains("Commands:", output);
            Assert.DoesNotContain("Created archive", output);
        }
    }
}
