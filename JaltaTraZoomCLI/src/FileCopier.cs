/*
 * Copies the files of one folder whose names contain a given substring into another folder, after
 * rejecting blank arguments and a missing source folder.
 */
using System;
using System.IO;

namespace JaltaTra.ZoomCLI;

internal class FileCopier
{
	public static void CopyFilesWithSubstring(string sourceDirectory, string destinationDirectory, string searchString)
	{
		if (string.IsNullOrWhiteSpace(sourceDirectory))
		{
			throw new ArgumentException("Source directory cannot be null or empty.", nameof(sourceDirectory));
		}

		if (string.IsNullOrWhiteSpace(destinationDirectory))
		{
			throw new ArgumentException("Destination directory cannot be null or empty.", nameof(destinationDirectory));
		}

		if (string.IsNullOrWhiteSpace(searchString))
		{
			throw new ArgumentException("Search string cannot be null or empty.", nameof(searchString));
		}

		if (!Directory.Exists(sourceDirectory))
		{
			throw new DirectoryNotFoundException("Source directory does not exist: " + sourceDirectory);
		}

		// Creating the destination does nothing when it already exists, so callers may pass an
		// already populated folder.
		Directory.CreateDirectory(destinationDirectory);
		// Only top-level files are matched, and subfolders of the source are not searched.
		string[] files = Directory.GetFiles(sourceDirectory);
		foreach (string sourceFilePath in files)
		{
			string fileName = Path.GetFileName(sourceFilePath);
			// The match is ordinal and case-sensitive, so "jaltatra zoom" would not match
			// "JaltaTra Zoom".
			if (fileName.Contains(searchString))
			{
				string destinationFilePath = Path.Combine(destinationDirectory, fileName);
				// Overwriting lets a matching file replace one with the same name already copied
				// into the destination.
				File.Copy(sourceFilePath, destinationFilePath, overwrite: true);
			}
		}
	}
}
