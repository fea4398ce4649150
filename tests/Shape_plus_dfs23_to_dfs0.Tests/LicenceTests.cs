/*
 * Checks the trial licence in three ways: the About text, the usage line appended to
 * UsageTracking.txt in the toolbox folder when the window closes, and that a registration code
 * which does not match limits the output to the first station.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DHI.Generic.MikeZero.DFS;
using EvnoMex;
using Xunit;
using static TestFiles;

public class LicenceTests
{
    [Fact]
    public void About_SaysTrialVersion_AndClosingTheWindowRecordsTheExtractions()
    {
        string folder = NewFolder();
        string shp = Stations(folder, Utm32, (500120, 4982130, "A", 0));
        Form form = Open(shp, Grid(folder, "grid.dfs2", Utm32, 500000, 4982000, 100, 3, 3, 0, 1, (i, t, z, y, x) => 1));
        string usage = Path.Combine(Registration.GetGartenixToolboxPath(), "UsageTracking.txt");

        string about = AnsweringDialogs(() => Call(form, "licenseToolStripMenuItem_Click", null, null)).Single();
        form.Show();
        Extract(form);
        form.Close();

        Assert.Contains("Trial version", about);
        // Record writes the date, tool name, network card address and execution count, so the
        // single extraction leaves a count of 1.
        Assert.EndsWith("Shape_plus_dfs23_to_dfs0, " + new Registration("").MacAddress + ", 1", File.ReadAllLines(usage).Last());
    }

    [Fact]
    public void WrongRegistrationCode_KeepsTheTrial_OnlyTheFirstStationIsSaved()
    {
        string folder = NewFolder();
        string shp = Stations(folder, Utm32, (500120, 4982130, "A", 0), (500220, 4982230, "B", 0), (500020, 4982030, "C", 0));
        Form form = Open(shp, Grid(folder, "grid.dfs2", Utm32, 500000, 4982000, 100, 3, 3, 0, 1, (i, t, z, y, x) => 10 * y + x));
        string codeFile = Path.Combine(Registration.GetGartenixToolboxPath(), "Shape_plus_dfs23_to_dfs0.reg");
        string saved = File.Exists(codeFile) ? File.ReadAllText(codeFile) : null;
        // The code has the 20 hex characters that VerifyCodeInFile compares, but the test expects
        // it not to match. The finally block puts back any code file that was already there.
        File.WriteAllText(codeFile, "0123456789ABCDEF0123");
        try
        {
            Assert.Equal("Trial version notification", AnsweringDialogs(() => Extract(form)).Single().Split(':')[0]);
        }
        finally
        {
            if (saved == null) File.Delete(codeFile);
            else File.WriteAllText(codeFile, saved);
        }

        // Station A at 1.20 and 1.30 cells gets 10 * 1 + 1 = 11. B and C stay empty in the csv,
        // yet the dfs0 still lists all three items, with the delete value for B and C.
        Assert.EndsWith(",0,Item1,11,,", File.ReadAllLines(Path.Combine(folder, "grid.dfs2_1.csv"))[2]);
        float[][] dfs0 = ReadDfs0(Path.Combine(folder, "grid.dfs2_1_1.dfs0"), out DfsBuilder header);
        Assert.Equal(new[] { "A", "B", "C" }, header.Items.Select(item => item.Name));
        Assert.Equal(new[] { 11f, 1e-35f, 1e-35f }, dfs0.Select(item => item[0]));
    }
}
