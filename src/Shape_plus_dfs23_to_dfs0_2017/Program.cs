using System;
using System.Windows.Forms;

namespace EvnoMex
{
    static class Program
    {
        /// <summary>
        /// Opens the window, or, given a shape file and a dfs2/dfs3 file, extracts without it: the form then
        /// does the whole work in its constructor and closes before it is shown.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FormShape_plus_dfs23_to_dfs0_2016 form = new FormShape_plus_dfs23_to_dfs0_2016(args);
            if (!form.IsDisposed) Application.Run(form);
        }
    }
}
