using System;
using System.IO;

namespace EvnoMex
{
    /// <summary>Counts a tool's executions, and records them in a usage file in the toolbox folder.</summary>
    public class UsageTracking
    {
        public int nExecutions;
        private readonly string _macAddress, _toolName, _folder;

        public UsageTracking(string macAddress, string toolName, string folder)
        {
            _macAddress = macAddress;
            _toolName = toolName;
            _folder = folder;
        }

        public void Record()
        {
            File.AppendAllText(Path.Combine(_folder, "UsageTracking.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ", "
                + _toolName + ", " + _macAddress + ", " + nExecutions + Environment.NewLine);
        }
    }
}
