/*
 * Tests the diagnostics facades through console output: Run reinstalls both simple services,
 * redirects Console.Out to a fresh StringWriter, runs the action and returns its text as lines.
 */
using System;
using System.IO;
using Xunit;

namespace Velrato.Diagnostics.Tests
{
	// Logger and Check are static, so all tests stay in this one class and run one at a time.
	public class DiagnosticsTests
	{
		static string[] Run(Action action)
		{
			new SimpleLoggerService().DoSetup();
			new SimpleCheckerService().DoSetup();
			var output = new StringWriter();
			Console.SetOut(output);
			action();
			// Splitting on newline with RemoveEmptyEntries drops the empty piece after the final
			// newline, so lines[^1] is the last written line.
			return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		}

		[Fact]
		public void WriteLogEntryAddsStackTraceFirstOnlyAbove50()
		{
			// Priority 50 must print one line, while WriteWarning must print stack lines first,
			// starting at a WriteLogEntry frame.
			Assert.Matches("^.+\tDisk full, 50$", Assert.Single(Run(() => new SimpleLoggerService().WriteLogEntry(50, "Disk full"))));
			var lines = Run(() => Logger.WriteWarning("Disk full"));
			Assert.Contains("WriteLogEntry", lines[0]);
			Assert.Equal(", 0", lines[^2]);
			Assert.Matches("^.+\tDisk full, 100$", lines[^1]);
		}

		[Fact]
		public void ArgumentNotNullRejectsNullAndEmptyString()
		{
			Assert.Empty(Run(() => Check.CheckImpl.ArgumentNotNull("x", "name")));
			foreach (var value in new[] { null, "" })
			{
				// Null and empty string must both throw with ParamName "name", after a last output
				// line ending in ", 1000".
				var lines = Run(() => Assert.Throws<ArgumentNullException>("name", () => Check.CheckImpl.ArgumentNotNull(value, "name")));
				Assert.EndsWith("\tArgumentNotNull: name, 1000", lines[^1]);
			}
		}

		[Fact]
		public void AssertPicksCheckByPriority()
		{
			Assert.Empty(Run(() => Check.CheckImpl.Assert(SimpleCheckerService.ERROR, true, "ok")));
			Assert.EndsWith("\tLow disk, 0", Assert.Single(Run(() => Check.CheckImpl.Assert(SimpleCheckerService.DEBUG, false, "Low disk"))));
			Assert.EndsWith("\tDisk full, 100", Run(() => Check.CheckImpl.Assert(SimpleCheckerService.WARNING, false, "Disk full"))[^1]);
			foreach (var priority in new[] { SimpleCheckerService.ERROR, 50 })
			{
				// Assert.Throws demands exactly Exception, not a subclass, for both ERROR and
				// priority 50.
				Assert.Equal("Failed", Assert.Throws<Exception>(() => Run(() => Check.CheckImpl.Assert(priority, false, "Failed"))).Message);
			}
		}
	}
}
