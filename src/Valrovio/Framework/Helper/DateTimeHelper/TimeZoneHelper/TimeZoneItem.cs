/*
 * Wraps one TimeZoneInfo and passes through its standard name, its display name and the zone
 * itself; ToString returns the display name, so anything that shows an item as text shows that
 * name.
 */
using System;

namespace Valrovio.Framework.Helper.DateTimeHelper.TimeZoneHelper
{
    /// <summary>
    /// One time zone of the system, named by its standard name.
    /// </summary>
    public class TimeZoneItem
    {
        private TimeZoneInfo m_timeZoneInfo;

        /// <summary>
        /// The zone is stored as given, without a check; every member reads from it.
        /// </summary>
        public TimeZoneItem(TimeZoneInfo timeZoneInfo)
        {
            m_timeZoneInfo = timeZoneInfo;
        }

        public string StandardName
        {
            get { return m_timeZoneInfo.StandardName; }
        }

        public string DisplayName
        {
            get { return m_timeZoneInfo.DisplayName; }
        }

        public TimeZoneInfo TimeZoneInfo
        {
            get { return m_timeZoneInfo; }
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
