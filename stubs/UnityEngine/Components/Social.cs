// Stand-in for the engine's Social API: reported achievement progress is recorded per id and succeeds; loads call back with what was reported.
using System;
using System.Collections.Generic;

namespace UnityEngine.SocialPlatforms
{
    public partial interface IAchievement
    {
        string id { get; set; }
        double percentCompleted { get; set; }
        bool completed { get; }
        bool hidden { get; }
        DateTime lastReportedDate { get; }
    }

    public partial interface IAchievementDescription
    {
        string id { get; set; }
        string title { get; }
        bool hidden { get; }
        int points { get; }
    }
}

namespace UnityEngine.SocialPlatforms.Impl
{
    public partial class Achievement : IAchievement
    {
        public string id { get; set; }
        public double percentCompleted { get; set; }
        public bool hidden { get; set; }
        public DateTime lastReportedDate { get; set; }

        public Achievement(string id, double percentCompleted)
        {
            this.id = id;
            this.percentCompleted = percentCompleted;
            lastReportedDate = DateTime.Now;
        }

        public bool completed
        {
            get { return percentCompleted >= 100.0; }
        }
    }

    public partial class AchievementDescription : IAchievementDescription
    {
        public string id { get; set; }
        public string title { get; set; }
        public bool hidden { get; set; }
        public int points { get; set; }

        public AchievementDescription(string id, string title, bool hidden, int points)
        {
            this.id = id;
            this.title = title;
            this.hidden = hidden;
            this.points = points;
        }
    }
}

namespace UnityEngine
{
    using UnityEngine.SocialPlatforms;
    using UnityEngine.SocialPlatforms.Impl;

    public static partial class Social
    {
        // The last progress reported per achievement id.
        public static Dictionary<string, double> reportedProgress = new Dictionary<string, double>();

        // The descriptions that LoadAchievementDescriptions hands back, as the host declares them.
        public static List<IAchievementDescription> achievementDescriptions = new List<IAchievementDescription>();

        internal static void ResetSocial()
        {
            reportedProgress.Clear();
            achievementDescriptions.Clear();
        }

        // Records the progress and calls back with success.
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            reportedProgress[achievementID] = progress;
            if (callback != null)
            {
                callback(true);
            }
        }

        // Calls back with one achievement per id reported so far.
        public static void LoadAchievements(Action<IAchievement[]> callback)
        {
            List<IAchievement> achievements = new List<IAchievement>();
            foreach (KeyValuePair<string, double> entry in reportedProgress)
            {
                achievements.Add(new Achievement(entry.Key, entry.Value));
            }
            if (callback != null)
            {
                callback(achievements.ToArray());
            }
        }

        public static void LoadAchievementDescriptions(Action<IAchievementDescription[]> callback)
        {
            if (callback != null)
            {
                callback(achievementDescriptions.ToArray());
            }
        }
    }
}
