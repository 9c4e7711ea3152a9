// Stand-in for Unity's social API (UnityEngine.Social, UnityEngine.SocialPlatforms): a local platform that keeps scores and achievements in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ShowAchievementsUI();
        void ShowLeaderboardUI();
    }

    public class LocalUser : ILocalUser
    {
        public bool authenticated { get; internal set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            EngineHost.Print("[Social] signed in");
            callback(true);
        }
    }

    public class Local : ISocialPlatform
    {
        protected readonly LocalUser user = new LocalUser();
        readonly Dictionary<string, List<long>> scores = new Dictionary<string, List<long>>();
        readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

        public ILocalUser localUser { get { return user; } }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            // Any board name is accepted and the score is stored even before Authenticate, unlike
            // Unity's own local platform, which logs an error and skips the report while the user
            // is not authenticated.
            if (!scores.ContainsKey(board)) scores[board] = new List<long>();
            scores[board].Add(score);
            EngineHost.Print("[Social] score " + score + " to " + board);
            callback(true);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            achievements[achievementID] = progress;
            EngineHost.Print("[Social] achievement " + achievementID + " " + progress + "%");
            callback(true);
        }

        public void ShowLeaderboardUI()
        {
            EngineHost.Print("[Social] leaderboards:" + (scores.Count == 0 ? " none" : string.Concat(scores.Select(s => " " + s.Key + "=" + s.Value.Min()))));
        }

        public void ShowAchievementsUI()
        {
            EngineHost.Print("[Social] achievements:" + (achievements.Count == 0 ? " none" : string.Concat(achievements.Select(a => " " + a.Key + "=" + a.Value + "%"))));
        }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static ISocialPlatform Active = new Local();
        public static ILocalUser localUser { get { return Active.localUser; } }
        public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
        public static void ShowLeaderboardUI() { Active.ShowLeaderboardUI(); }
        public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
    }
}
