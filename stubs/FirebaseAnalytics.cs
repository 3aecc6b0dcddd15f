// Stand-in for Firebase Analytics (a plain stand-in: no analytics service here). Each event is
// printed.
using System;

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public const string EventLogin = "login";

        public static void LogEvent(string name)
        {
            Console.WriteLine("event " + name);
        }

        public static void LogEvent(string name, string parameterName, long parameterValue)
        {
            Console.WriteLine("event " + name + " " + parameterName + "=" + parameterValue);
        }
    }
}
