using System.CodeDom.Compiler;

namespace PunchIn.WSHostedServices
{
                [GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
                public delegate void GetUTCOffsetForTimeZoneCompletedEventHandler(object sender, GetUTCOffsetForTimeZoneCompletedEventArgs e);

                [GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
                public delegate void GetUTCOffsetForTimeZoneByLocalCompletedEventHandler(object sender, GetUTCOffsetForTimeZoneByLocalCompletedEventArgs e);
}
