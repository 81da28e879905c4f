/*
 * Enumerates log destinations (event log, email, both) and event severities.
 */
namespace Valrovio.Diagnostics
{
	public enum LogType
	{
		EventLog,
		Email,
		Both
	}

	public enum EventType
	{
		Information,
		Warning,
		Error
	}
}
