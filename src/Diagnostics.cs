/*
 * Provides console logging and assertion checks as services; once DoSetup runs, each installs
 * itself behind the static Logger or Check entry points. Failed checks report through Logger, so
 * they reach whichever logger is installed.
 */
#define DEBUG

using System;
using System.Diagnostics;
using System.Globalization;
using Velrato.Diagnostics.Interfaces;
using Velrato.Services.Interfaces;
using System.Linq;

namespace Velrato.Diagnostics
{
	public class SimpleLoggerService : Service, ILoggerService
	{
		public void WriteLogEntry(int priority, string message)
		{
			// Entries above priority 50 are preceded by a debug entry holding the current call
			// stack, one frame per line.
			if (priority > 50)
			{
				Logger.WriteDebug(new StackTrace().GetFrames().Select(f => f + "\n").ToArray().Aggregate((f,g) => f + g));
			}

			// The placeholders are reordered, so priority 100 with message "x" prints the
			// timestamp, a tab, then "x, 100".
			var msg = String.Format("{0}\t{2}, {1}",
			                        DateTime.Now.ToString(CultureInfo.CurrentCulture),
			                        priority,
			                        message);
			Console.WriteLine(msg);				
			// This call is compiled in only because DEBUG is defined at the top of the file.
			Debug.WriteLine (msg);
		}
		
		public override void DoSetup()
		{
			base.DoSetup ();
			Logger.LoggerImpl = this;
		}
	}
	
	public class SimpleCheckerService : Service, ICheckerService
	{
		public const int DEBUG = 0;
		public const int ERROR = 1000;
		public const int WARNING = 100;

		public void ArgumentNotNull(object value, string argsName)
		{
			// Empty strings are rejected like null, but without the stack trace that a real null
			// logs.
			if (value is string)
			{
				if (String.IsNullOrEmpty (value as string))
				{
					Logger.WriteError("ArgumentNotNull: " + argsName);
					throw new ArgumentNullException(argsName);
				}
			}
			
			if (value == null)
			{
				Logger.WriteDebug(new StackTrace().GetFrames().Select(f => f + "\n").ToArray().Aggregate((f,g) => f + g));
				Logger.WriteError("ArgumentNotNull: " + argsName);
				throw new ArgumentNullException(argsName);
			}
		}
	
		public void AssertException (bool condition, string message)
		{
			if (!condition)
			{
				Logger.WriteError(message);
				throw new Exception(message);
			}
		}
		
		public void AssertWarning(bool condition, string message)
		{
			if (!condition)
			{
				Logger.WriteWarning(message);
			}
		}
		
		public void AssertDebug (bool condition, string message)
		{
			if (!condition)
			{
				Logger.WriteDebug(message);
			}
		}
		
		public override void DoSetup()
		{
			base.DoSetup();
			Check.CheckImpl = this;
		}
		
		public void Assert (int priority, bool condition, string message)
		{
			switch (priority) {
			case WARNING:
				AssertWarning(condition, message); break;
			case ERROR:
				AssertException(condition, message); break;
			case DEBUG:
				AssertDebug(condition, message); break;
			// Any other priority, such as 50, throws on failure just like ERROR.
			default:
				AssertException(condition, message); break;
			}
		}
	}
}
