// Stand-in for Steamworks: Steam is a service and is not reached. It records which achievements
// the game set and which of those were stored, so a caller can see them.
using System.Collections.Generic;

namespace Steamworks
{
    public struct AppId_t
    {
        public uint m_AppId;
        public AppId_t(uint value) { m_AppId = value; }
    }

    public struct CGameID
    {
        public ulong m_GameID;
        public CGameID(AppId_t nAppID) { m_GameID = nAppID.m_AppId; }
    }

    public static class SteamUtils
    {
        /// <summary>The id the host set; 0 when none.</summary>
        public static AppId_t AppID;
        public static AppId_t GetAppID() => AppID;
    }

    public static class SteamUserStats
    {
        public static readonly HashSet<string> Set = new HashSet<string>();
        public static readonly HashSet<string> Stored = new HashSet<string>();
        public static readonly List<string> SetCalls = new List<string>();

        public static bool SetAchievement(string pchName)
        {
            SetCalls.Add(pchName);
            Set.Add(pchName);
            return true;
        }

        public static bool StoreStats()
        {
            Stored.UnionWith(Set);
            return true;
        }
    }
}
