/*
 * Static facades that forward logging and checks to whichever service instance sits in their
 * settable properties; until one is assigned, the null default makes every call throw
 * NullReferenceException.
 */
using Velrato.Diagnostics.Interfaces;

namespace Velrato.Diagnostics
{
	public static class Logger
	{
		public static ILoggerService LoggerImpl { get; set; }

		public static void WriteDebug(string message)
		{
			LoggerImpl.WriteLogEntry(SimpleCheckerService.DEBUG, message);
		}

		public static void WriteWarning(string message)
		{
			LoggerImpl.WriteLogEntry(SimpleCheckerService.WARNING, message);
		}

		public static void WriteError(string message)
		{
			LoggerImpl.WriteLogEntry(SimpleCheckerService.ERROR, message);
		}
	}

	public static class Check
	{
		public static ICheckerService CheckImpl { get; set; }
	}
}
