// Stand-in for Steamworks' SteamUserStats. Steam is not available here: achievements are kept in
// this process, and storing them prints one line for each achievement unlocked so far.
using System;
using System.Collections.Generic;

namespace Steamworks
{
    public static class SteamUserStats
    {
        static readonly List<string> unlocked = new List<string>();

        public static bool SetAchievement(string name)
        {
            if (!unlocked.Contains(name))
            {
                unlocked.Add(name);
            }
            return true;
        }

        public static bool StoreStats()
        {
            foreach (string name in unlocked)
            {
                Console.WriteLine("achievement stored: " + name);
            }
            return true;
        }
    }
}
