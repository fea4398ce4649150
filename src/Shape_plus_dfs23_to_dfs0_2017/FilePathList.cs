/*
 * Keeps the folders passed in as a most-recent-first list without duplicates, and after each
 * update the pixel width of the widest path in the default control font.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvnoMex
{
    /// <summary>The folders used, the latest first.</summary>
    public class FilePathList
    {
        public int maxWidth;
        private readonly List<string> _paths = new List<string>();

        public string[] updatePathList(string filePath)
        {
            // Removing before inserting moves a path already listed to the front instead of
            // listing it twice; a new path simply goes first.
            _paths.Remove(filePath);
            _paths.Insert(0, filePath);
            maxWidth = 0;
            foreach (string path in _paths)
            {
                maxWidth = System.Math.Max(maxWidth, TextRenderer.MeasureText(path, Control.DefaultFont).Width);
            }
            return _paths.ToArray();
        }

        public int GetIndex(string filePath)
        {
            // Gives -1 for a path never passed to updatePathList.
            return _paths.IndexOf(filePath);
        }
    }
}
