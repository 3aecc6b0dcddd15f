// Stand-in for Google Play Games sign-in and leaderboards (a plain stand-in: no sign-in service
// here). A local user signs in at once; reported scores are kept per board and printed.
using System;
using System.Collections.Generic;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static bool DebugLogEnabled;

        public static void Activate()
        {
        }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        static readonly Dictionary<string, long> tablolar = new Dictionary<string, long>();

        public static readonly LocalUser localUser = new LocalUser();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            tablolar[board] = score;
            Console.WriteLine("score " + score + " reported to " + board);
            callback(true);
        }

        public static void ShowLeaderboardUI()
        {
            foreach (KeyValuePair<string, long> tablo in tablolar)
            {
                Console.WriteLine("leaderboard " + tablo.Key + ": " + tablo.Value);
            }
        }
    }

    public class LocalUser
    {
        public void Authenticate(Action<bool> callback)
        {
            callback(true);
        }
    }
}
