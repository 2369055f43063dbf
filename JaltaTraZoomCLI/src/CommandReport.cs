/*
 * Builds a diagnostic zip on the desktop. The roaming Privivex folder is copied into a staging
 * folder beside it, and crash dumps whose names contain "JaltaTra Zoom" and a DxDiag text report
 * are added. The staging folder is then zipped and removed. CreateArchive runs these steps in
 * order and turns any exception into a failed CommandResult.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;

namespace JaltaTra.ZoomCLI;

internal class CommandReport
{
	public static CommandResult CreateArchive(string archiveName)
	{
		if (archiveName.Length == 0)
		{
			return new CommandResult(success: false, new ArgumentException("Archive name cannot be empty."));
		}

		string archivePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), archiveName);
		string sourceDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Privivex");
		string destDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PrivivexCopy");
		string crashDumpsDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CrashDumps");

		try
		{
			// A staging folder left by an earlier failed run is removed first, because
			// CopyDirectory copies without overwrite and would throw on leftover files.
			if (Directory.Exists(destDir))
			{
				Directory.Delete(destDir, recursive: true);
			}

			// FileCopier throws when its source folder is missing, so the folder is created to let
			// a machine with no crash dumps still produce a report.
			if (!Directory.Exists(crashDumpsDir))
			{
				Directory.CreateDirectory(crashDumpsDir);
			}

			CopyDirectory(sourceDir, destDir, recursive: true);
			FileCopier.CopyFilesWithSubstring(crashDumpsDir, destDir, "JaltaTra Zoom");
			CollectDxDiagInformation(destDir);
			// includeBaseDirectory puts every entry under a PrivivexCopy folder inside the zip,
			// and the call throws if a file with this archive name already exists.
			ZipFile.CreateFromDirectory(destDir, archivePath, CompressionLevel.Optimal, includeBaseDirectory: true);
			Directory.Delete(destDir, recursive: true);

			return new CommandResult(success: true, "Created archive at " + archivePath);
		}
		catch (Exception exception)
		{
			return new CommandResult(success: false, exception);
		}
	}

	private static void CollectDxDiagInformation(string destinationDir)
	{
		string outputFile = Path.Combine(destinationDir, "dxdiag.txt");
		string dxdiagPath = Path.Combine(Environment.SystemDirectory, "dxdiag.exe");

		// Without dxdiag.exe a placeholder file is written instead, so the archive still shows the
		// report was attempted.
		if (!File.Exists(dxdiagPath))
		{
			File.WriteAllText(outputFile, "** DxDiag.exe not found on this system!");
			return;
		}

		// /t writes a text report to the quoted path, and waiting for exit keeps the zip from
		// being built before that file exists.
		ProcessStartInfo startInfo = new(dxdiagPath, "/t \"" + outputFile + "\"");
		Process? process = Process.Start(startInfo);
		process?.WaitForExit();
	}

	private static void CopyDirectory(string sourceDir, string destinationDir, bool recursive)
	{
		// This is an ordinal, case-sensitive substring test on the whole path, so the cache folder
		// and any folder whose path contains "cache" are left out, including the root if its own
		// path contains it.
		if (sourceDir.Contains(Constants.CACHE_DIRECTORY))
		{
			return;
		}

		DirectoryInfo sourceDirectoryInfo = new DirectoryInfo(sourceDir);
		if (!sourceDirectoryInfo.Exists)
		{
			throw new DirectoryNotFoundException("Source directory not found: " + sourceDirectoryInfo.FullName);
		}

		DirectoryInfo[] subDirs = sourceDirectoryInfo.GetDirectories();
		Directory.CreateDirectory(destinationDir);

		FileInfo[] files = sourceDirectoryInfo.GetFiles();
		for (int i = 0; i < files.Length; i++)
		{
			FileInfo fileInfo = files[i];
			string destFilePath = Path.Combine(destinationDir, fileInfo.Name);
			fileInfo.CopyTo(destFilePath);
		}

		if (recursive)
		{
			DirectoryInfo[] array = subDirs;
			for (int j = 0; j < array.Length; j++)
			{
				DirectoryInfo subDir = array[j];
				string destSubDir = Path.Combine(destinationDir, subDir.Name);
				CopyDirectory(subDir.FullName, destSubDir, recursive: true);
			}
		}
	}
}
