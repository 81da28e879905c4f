using System;
using System.ComponentModel;

namespace PunchIn.WSHostedServices
{
    /// <summary>
    /// Result of an asynchronous GetUTCOffsetForTimeZone call to the hosted services.
    /// </summary>
    public class GetUTCOffsetForTimeZoneCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal GetUTCOffsetForTimeZoneCompletedEventArgs(Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    /// <summary>
    /// Result of an asynchronous GetUTCOffsetForTimeZoneByLocal call to the hosted services.
    /// </summary>
    public class GetUTCOffsetForTimeZoneByLocalCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal GetUTCOffsetForTimeZoneByLocalCompletedEventArgs(Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }
}
