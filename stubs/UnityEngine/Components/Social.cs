// Stand-in for the engine's Social API: reported achievement progress is recorded per id and succeeds.
using System;
using System.Collections.Generic;

namespace UnityEngine.SocialPlatforms
{
    public partial interface IAchievement
    {
        string id { get; }
        double percentCompleted { get; }
        bool completed { get; }
        bool hidden { get; }
        DateTime lastReportedDate { get; }
    }

    public partial interface IAchievementDescription
    {
        string id { get; }
        bool hidden { get; }
    }
}

namespace UnityEngine
{
    public static partial class Social
    {
        // The last progress reported per achievement id.
        public static Dictionary<string, double> reportedProgress = new Dictionary<string, double>();

        internal static void ResetSocial()
        {
            reportedProgress.Clear();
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
    }
}
