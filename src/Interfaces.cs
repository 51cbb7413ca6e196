/*
 * Contracts the facades call through: a logger taking an integer priority with each message, and a
 * checker offering argument, per-level and priority-chosen assertions.
 */
namespace Velrato.Diagnostics.Interfaces
{
	public interface ILoggerService
	{
		void WriteLogEntry(int priority, string message);
	}

	public interface ICheckerService
	{
		void ArgumentNotNull(object value, string argsName);
		void AssertException(bool condition, string message);
		void AssertWarning(bool condition, string message);
		void AssertDebug(bool condition, string message);
		void Assert(int priority, bool condition, string message);
	}
}
