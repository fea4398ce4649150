using System;
using System.Diagnostics;
using System.IO;

namespace EvnoMex
{
    /// <summary>The log file of a run, written through to disk line by line.</summary>
    public class Log
    {
        private StreamWriter _writer;
        private string _fileName;

        /// <summary>Starts the log file beside fileName in folder (grid.dfs2 gives grid.log) with the title line.</summary>
        public void Open(string folder, string fileName, string title)
        {
            Close(false);
            _fileName = Path.Combine(folder, Path.GetFileNameWithoutExtension(fileName) + ".log");
            _writer = new StreamWriter(_fileName, false) { AutoFlush = true };
            WriteLine(title + ", " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        public void WriteLine(string text)
        {
            if (_writer != null) _writer.WriteLine(text);
        }

        public void Flush()
        {
            if (_writer != null) _writer.Flush();
        }

        /// <summary>Shows the log file with the system's viewer.</summary>
        public void Display()
        {
            try
            {
                Process.Start(_fileName);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Closes the log file; okDisplay then shows it.</summary>
        public void Close(bool okDisplay)
        {
            if (_writer != null) _writer.Close();
            _writer = null;
            if (okDisplay) Display();
        }
    }
}
