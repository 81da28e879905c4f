using System;
using TimeFlow.Framework;
using Valrovio.Framework.Helper.DateTimeHelper.TimeZoneHelper;

namespace TimeFlow.Example
{
	/// <summary>
	/// Runs the accruals and the midnight checkout for the employees of one time zone, as a
	/// scheduled job would at that zone's midnight.
	/// </summary>
	class Program
	{
		static int Main(string[] args)
		{
			if (args.Length < 1)
			{
				Console.WriteLine("usage: TimeFlowExample <connection string> [time zone standard name] [local date and time]");
				return 2;
			}

			TimeZoneItem timezone = args.Length > 1 ? WindowsTimeZones.FindSystemTimeZoneByStandardName(args[1]) : WindowsTimeZones.TimeZones[0];
			DateTime localtime = args.Length > 2 ? DateTime.Parse(args[2]) : TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, timezone.TimeZoneInfo);
			double offset = WindowsTimeZones.GetUTCOffsetByLocal(localtime, timezone).TotalHours;

			Accruals.RunAccruals(args[0], timezone, localtime);
			MidnightCheckout.RunMidnightCheckout(args[0], timezone, localtime, offset);

			Console.WriteLine("Accruals and midnight checkout done for time zone {0} at {1} (UTC offset {2}).", timezone.StandardName, localtime, offset);
			return 0;
		}
	}
}
