// Stand-in for the rewarded-video ad service: there is no ad network here, so it prints that the
// video is shown and reports to its caller that it was watched to the end.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void ShowRewardedVideo(Action<bool> watchedToTheEnd)
        {
            Console.WriteLine("ad: rewarded video shown");
            watchedToTheEnd(true);
        }
    }
}
