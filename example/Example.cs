/*
 * Asserts a false condition at the priority and message given as command-line arguments.
 */
#:project ../src

using Velrato.Diagnostics;

new SimpleLoggerService().DoSetup();
new SimpleCheckerService().DoSetup();
var message = args[1];
Check.CheckImpl.ArgumentNotNull(message, "message");
Check.CheckImpl.Assert(int.Parse(args[0]), false, message);
