// Stand-in for the Umeng analytics SDK: it sends nothing, it logs each call and keeps it in calls.
using System.Collections.Generic;
using UnityEngine;

namespace Umeng
{
    public static class Analytics
    {
        public static readonly List<string> calls = new List<string>();

        public static void StartWithAppKeyAndChannelId(string appKey, string channelId) => Record("StartWithAppKeyAndChannelId(" + appKey + ", " + channelId + ")");

        public static void EnableActivityDurationTrack(bool value) => Record("EnableActivityDurationTrack(" + value + ")");

        static void Record(string call)
        {
            calls.Add(call);
            Debug.Log("analytics: " + call);
        }
    }
}
