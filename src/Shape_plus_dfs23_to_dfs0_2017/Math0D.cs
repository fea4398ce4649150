using System;

namespace EvnoMex
{
    public static class Math0D
    {
        /// <summary>The time still needed for total steps, as hh:mm:ss, from the time spent since tStart on done steps.</summary>
        public static string GetRemainingTime(int done, int total, DateTime tStart)
        {
            TimeSpan remaining = TimeSpan.FromTicks((DateTime.Now - tStart).Ticks * (total - done) / Math.Max(done, 1));
            return ((int)remaining.TotalHours).ToString("00") + ":" + remaining.Minutes.ToString("00") + ":" + remaining.Seconds.ToString("00");
        }
    }
}
