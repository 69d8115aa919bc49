// Stand-in for the analytics / store services (AllSDKManager) and Game Center
// (IOSGameCenterManager). Reports are only written to the log; nothing is sent.
using UnityEngine;

namespace com.bribevex.ChannelSDK
{
    public static class AllSDKManager
    {
        static void Report(params string[] values) => Debug.Log("[analytics] " + string.Join(" ", values));

        public static void InitSDK() { }
        public static void RequestStoreReview() { }
        public static void RewardReport(string action, string reason) => Report("reward", action, reason);
        public static void LevelChangeReport(string key, string level) => Report("levelChange", key, level);
        public static void FullScreenReport(string action, string reason) => Report("fullScreen", action, reason);
        public static void UseSkinReport(string skin) => Report("useSkin", skin);
        public static void UseTableReport(string table) => Report("useTable", table);
    }

    public static class IOSGameCenterManager
    {
        /// <summary>Game Center's leaderboard only draws: the call is written to the log.</summary>
        public static void ShowLeaderboard() => Debug.Log("[gamecenter] show leaderboard");
    }
}

// src imports this channel's namespace but calls none of its members.
namespace com.bribevex.ChannelSDK.HexDurian
{
}
