// Stand-in for the Microsoft.AppCenter and Microsoft.AppCenter.Analytics packages (not served):
// no analytics service is reached; once started, each tracked event is printed as "event: …".
using System;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static bool Configured { get; private set; }

        public static void Start(string appSecret, params Type[] services)
        {
            Configured = true;
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static void TrackEvent(string name)
        {
            if (AppCenter.Configured)
                Console.WriteLine("event: " + name);
        }
    }
}
