/*
 * Runs a console front end that takes one command, "!report" or "!reset", from the first
 * command-line argument or from a prompt. It runs that command on a worker thread while a spinner
 * animates, then prints the outcome in green or red. "!report" zips diagnostics to the desktop,
 * while "!reset" first makes a backup zip the same way and deletes application data only if that
 * succeeded. The spinner and the command share one cancellation token, which Main cancels when it
 * finishes.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace JaltaTra.ZoomCLI;

internal class Program
{
	private static void PrintHelp()
	{
		Console.WriteLine("Commands:");
		Console.WriteLine("     !report   Generate archive with logs and place it on the desktop.");
		Console.WriteLine("     !reset    Clear JaltaTra Zoom data on the machine and create backup archive on desktop.");
		Console.WriteLine(Environment.NewLine ?? "");
		Console.Write("Enter command:");
	}

	private static bool IsValidCommand(string command)
	{
		return command == "!report" || command == "!reset";
	}

	static async Task Main(string[] args)
	{
		WriteLineColor("JaltaTra Zoom CLI", ConsoleColor.DarkCyan, ConsoleColor.White);
		WriteLineColor("==================" + Environment.NewLine, ConsoleColor.DarkCyan, ConsoleColor.White);
		
		CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();

		try
		{
			string commandStr = string.Empty;
			// Index 0 of GetCommandLineArgs is the program itself, so the command is at index 1.
			string[] commandLineArgs = Environment.GetCommandLineArgs();
			if (commandLineArgs.Length < 2)
			{
				PrintHelp();
				commandStr = Console.ReadLine() ?? string.Empty;
				while (!IsValidCommand(commandStr))
				{
					Console.WriteLine("Invalid operation.");
					Console.WriteLine(Environment.NewLine);
					Console.Write("Enter command:");
					commandStr = Console.ReadLine()!;
				}
			}
			else
			{
				commandStr = commandLineArgs[1];
			}

			// This is reached with an invalid value only from the command-line path, since the
			// prompt loop exits only on a valid command.
			if (!IsValidCommand(commandStr))
			{
				PrintHelp();
				return;
			}
			
			// This is not awaited, so the spinner keeps redrawing while the command runs and stops
			// when the finally block cancels the token.
			ShowSpinner(cancellationTokenSource.Token);
			CommandResult resultCLI = await ExecuteCommand(commandStr, cancellationTokenSource.Token);
			Console.WriteLine();
			if (resultCLI.Success)
			{
				WriteLineColor(resultCLI.Message ?? "", ConsoleColor.DarkGreen, ConsoleColor.White);
			}
			else
			{
				WriteLineColor(resultCLI.Exception!.Message ?? "", ConsoleColor.DarkRed, ConsoleColor.White);
			}
		}
		catch(OperationCanceledException)
		{
			Console.WriteLine("Task was cancelled.");
		}
		finally
		{
			cancellationTokenSource.Cancel();
		}

		Console.WriteLine("Press [ANY] key to close the window...");
		Console.ReadLine();
	}

	static async Task<CommandResult> ExecuteCommand(string command, CancellationToken cancellationToken)
	{
		return await Task.Run(() =>
		{
			switch (command)
			{
				case "!report":
				{
					// Hyphens replace colons, which Windows file names cannot contain, and the
					// invariant culture keeps the digits and their order fixed across locales.
					string datetime = DateTime.Now.ToString("dd-MM-yyyy HH-mm-ss", CultureInfo.InvariantCulture);
					return CommandReport.CreateArchive("Report JaltaTra Zoom " + datetime + ".zip");
				}
				case "!reset":
				{
					string datetime = DateTime.Now.ToString("dd-MM-yyyy HH-mm-ss", CultureInfo.InvariantCulture);
					CommandResult resultService1 = CommandReport.CreateArchive("Backup JaltaTra Zoom " + datetime + ".zip");
					if (resultService1.Success)
					{
						// This is printed here because only the reset's result goes back to Main,
						// which would otherwise never show where the backup was written.
						WriteLineColor(resultService1.Message ?? "", ConsoleColor.DarkGreen, ConsoleColor.White);

						Console.WriteLine(Environment.NewLine ?? "");

						return CommandReset.Delete();
					}
					return resultService1;
				}
				default:
					return new CommandResult(success: false, "Unknown command!");
			}
		}, cancellationToken);
	}

	/// <summary>
	/// Writes to console with specific background colors and resets. I know this is overkill but to make
	/// calling consulWrite simpler.
	/// </summary>
	private static void WriteLineColor(string text, ConsoleColor backColor, ConsoleColor foreColor)
	{
		Console.BackgroundColor = backColor;
		Console.ForegroundColor = foreColor;
		Console.WriteLine(text);
		// Resetting keeps later output in the default colors.
		Console.ResetColor();
	}

	/// <summary>
	/// Shows a spinner while operations are ongoing meaning the application is not frozen.
	/// </summary>
	private static async Task ShowSpinner(CancellationToken cancellationToken)
	{
		var spinnerChars = new char[] { '-', '\\', '|', '/' };
		int spinnerIndex = 0;

		while (!cancellationToken.IsCancellationRequested)
		{
			// The \r returns to the start of the line, so each frame overwrites the last.
			Console.Write($"\rWorking {spinnerChars[spinnerIndex]}");
			// The modulo wraps the index, so after '/' at index 3 it goes back to 0 and '-'.
			spinnerIndex = (spinnerIndex + 1) % spinnerChars.Length;
			await Task.Delay(100, cancellationToken); // Delay
		}

		Console.Write($"\r Working");
	}
}
