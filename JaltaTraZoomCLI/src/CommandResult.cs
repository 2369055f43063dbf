/*
 * Carries a command's outcome: Program shows Message on success and the Exception's message on
 * failure.
 */
using System;

namespace JaltaTra.ZoomCLI;

internal class CommandResult(bool success, Exception exception)
{
	public bool Success { get; } = success;
	public Exception? Exception { get; } = exception;
	public string? Message { get; }
	
	public CommandResult(bool success, string message) : this(success, (Exception)null!) =>
		Message = message;
}
