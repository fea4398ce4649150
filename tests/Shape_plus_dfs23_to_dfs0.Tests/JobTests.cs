/*
 * Drives the extraction tool end to end on small generated files: a station shapefile in UTM or
 * WGS84 and a dfs2 or dfs3 grid whose cell values follow a formula of item, time step, layer, row
 * and column, so each expected number can be worked out by hand. Each test runs either the
 * program's entry point with command-line arguments or the window through its private handlers and
 * controls. It then reads back the csv, dfs0 and log files written beside the grid.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DHI.Generic.MikeZero;
using DHI.Generic.MikeZero.DFS;
using EvnoMex;
using Xunit;
using static TestFiles;

public class JobTests
{
    [Fact]
    public void CommandLine_WritesCsvDfs0AndLogBesideTheGrid()
    {
        string folder = NewFolder();
        string shp = Stations(folder, Utm32, (500320, 4982230, "North", 1));
        // The station is 320 m east and 230 m north of the grid origin, which is 3.20 and 2.30
        // cells, so the nearest cell is column 3, row 2, and 100 * t + 10 * y + x gives 23, 123
        // and 223 over the time steps.
        string grid = Grid(folder, "grid.dfs2", Utm32, 500000, 4982000, 100, 5, 4, 0, 1, (i, t, z, y, x) => 100 * t + 10 * y + x);

        // Passing the shapefile and the grid as arguments makes the form do the whole extraction
        // in its constructor, without showing the window.
        typeof(FormShape_plus_dfs23_to_dfs0_2016).Assembly.EntryPoint.Invoke(null, new object[] { new[] { shp, grid } });

        // The output files take their names from the grid file and are written to its folder.
        string[] csv = File.ReadAllLines(Path.Combine(folder, "grid.dfs2_1.csv"));
        Assert.Equal("kT,Date,kI,Item,North", csv[1]);
        Assert.Equal(new[] { "23", "123", "223" }, csv.Skip(2).Select(l => l.Split(',').Last()));
        float[][] values = ReadDfs0(Path.Combine(folder, "grid.dfs2_1_1.dfs0"), out DfsBuilder header);
        Assert.Equal("North", header.Items.Single().Name);
        Assert.Equal(eumItem.eumIWaterLevel, header.Items[0].Quantity.Item);
        Assert.Equal(Start, header.StartTime);
        Assert.Equal(3600, header.TimeStep);
        Assert.Equal(new[] { 23f, 123f, 223f }, values[0]);
        string log = File.ReadAllText(Path.Combine(folder, "grid.log"));
        Assert.Contains("Input shape file parameters:", log);
        // The log row holds the station index, its coordinates, its offsets from the grid origin
        // in metres and those offsets in cells.
        Assert.Contains("0, 500320.00, 4982230.00, 320.00, 230.00, 3.20, 2.30", log);
        Assert.Contains("Writing grid.dfs2_1_1.dfs0 ...", log);
    }

    [Fact]
    public void Window_OpeningFiles_ShowsProjectionsFieldsItemsAndBothFolders()
    {
        string shpFolder = NewFolder(), gridFolder = NewFolder();
        string shp = Stations(shpFolder, Utm32, (500120, 4982130, "A", 0), (500220, 4982230, "B", 1), (500320, 4982330, "C", 2));
        string grid = Grid(gridFolder, "grid.dfs2", Utm32, 500000, 4982000, 100, 5, 4, 0, 2, (i, t, z, y, x) => 0);

        Form form = Open(shp, grid);

        // The projection and field names come from the shapefile, and each of the three field
        // lists offers every field.
        Assert.Equal("WGS_1984_UTM_Zone_32N", Get<TextBox>(form, "textBox_ShpProjIn").Text);
        Assert.Equal("3", Get<TextBox>(form, "textBox_ShpRowsIn").Text);
        foreach (string list in new[] { "comboBox_StationName", "comboBox_dfs0Name", "comboBox_layerIndex" })
            Assert.Equal(new[] { "Name", "Code", "Layer" }, Get<ComboBox>(form, list).Items.Cast<string>());
        Assert.Equal(Utm32, Get<TextBox>(form, "textBox_Dfs23ProjIn").Text);
        Assert.Equal(new[] { "Item1", "Item2", "All" }, Get<ComboBox>(form, "comboBox_Dfs23Item").Items.Cast<string>());
        ComboBox shpPaths = Get<ComboBox>(form, "comboBox_ShpPathIn"), gridPaths = Get<ComboBox>(form, "comboBox_Dfs23PathIn");
        // Both path lists hold both folders, and each list selects the folder its own file came
        // from.
        Assert.Contains(shpFolder, shpPaths.Items.Cast<string>());
        Assert.Contains(gridFolder, shpPaths.Items.Cast<string>());
        Assert.Equal(shpPaths.Items.Cast<string>(), gridPaths.Items.Cast<string>());
        Assert.Equal(shpFolder, shpPaths.SelectedItem);
        Assert.Equal(gridFolder, gridPaths.SelectedItem);
    }

    [Fact]
    public void Window_RefusesPolygonShapefileAndUnreadableGrid()
    {
        string folder = NewFolder();
        string notDfs = Path.Combine(folder, "text.dfs2");
        File.WriteAllText(notDfs, "not a grid");
        Form form = Window();

        // Only the shapefile call sits inside AnsweringDialogs, so the unreadable grid must be
        // reported in the status label rather than in a modal dialog.
        var dialogs = AnsweringDialogs(() => Call(form, "button_ShpFileIn_Click", Polygons(folder)));
        Call(form, "button_Dfs23FileIn_Click", notDfs);

        Assert.Equal("Error Message", dialogs.Single().Split(':')[0]);
        Assert.Equal("Input dfs2 file not read", Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
    }

    [Fact]
    public void Reprojection_Wgs84StationLandsInItsUtmCell()
    {
        string folder = NewFolder();
        // 9 E, 45 N is at easting 500000, northing 4982950.4 in UTM zone 32N (4982951 as a float)
        string shp = Stations(folder, Wgs84, (9.0, 45.0, "P", 0));
        string grid = Grid(folder, "grid.dfs2", Utm32, 499500, 4982050, 100, 10, 12, 0, 1, (i, t, z, y, x) => 100 * y + x);

        Form form = Open(shp, grid);
        Extract(form);

        string log = File.ReadAllText(Path.Combine(folder, "grid.log"));
        Assert.Contains("Points reprojected to dfs projection", log);
        // Offsets of 500.00 m and 900.50 m are 5.00 and 9.01 cells, which round to column 5, row
        // 9, so 100 * y + x gives 905.
        Assert.Contains("0, 500000.00, 4982951.00, 500.00, 900.50, 5.00, 9.01", log);
        Assert.Equal("905", File.ReadAllLines(Path.Combine(folder, "grid.dfs2_1.csv"))[2].Split(',').Last());
    }

    [Fact]
    public void Dfs3_ShowsItsProjectionAndExtractsTheChosenItemAtEachStationsLayer()
    {
        string folder = NewFolder();
        string shp = Stations(folder, Utm32, (500120, 4982230, "P", 2));
        string grid = Grid(folder, "grid.dfs3", Utm32, 500000, 4982000, 100, 4, 4, 3, 2, (i, t, z, y, x) => 1000 * i + 100 * z + 10 * y + x);

        Form form = Open(shp, grid);
        Assert.Equal(Utm32, Get<TextBox>(form, "textBox_Dfs23ProjIn").Text);
        // Item index 1 is Item2, and layer field index 2 is Layer, whose value 2 for this station
        // picks its layer.
        Get<ComboBox>(form, "comboBox_Dfs23Item").SelectedIndex = 1;
        Get<ComboBox>(form, "comboBox_layerIndex").SelectedIndex = 2;
        Extract(form);

        Assert.Contains("assumed equal", File.ReadAllText(Path.Combine(folder, "grid.log")));
        string[] csv = File.ReadAllLines(Path.Combine(folder, "grid.dfs3_2.csv"));
        Assert.Equal("kT,Date,kI,Item,kZ,P", csv[1]);
        // At 1.20 and 2.30 cells the station is in column 1, row 2, so with item 1 the formula
        // gives 1021 + 100 * z. The csv lists every layer from 2 down to 0, while the dfs0 keeps
        // only the station's layer 2, which is 1221 at each step.
        Assert.Equal(new[] { "1,Item2,2,1221", "1,Item2,1,1121", "1,Item2,0,1021" }, csv.Skip(2).Take(3).Select(l => string.Join(",", l.Split(',').Skip(2))));
        Assert.Equal(new[] { 1221f, 1221f, 1221f }, ReadDfs0(Path.Combine(folder, "grid.dfs3_2_1.dfs0"), out DfsBuilder header)[0]);

        // Choosing All writes one dfs0 per item, and each file keeps its item's quantity.
        Get<ComboBox>(form, "comboBox_Dfs23Item").SelectedIndex = 2;
        Extract(form);
        ReadDfs0(Path.Combine(folder, "grid.dfs3_all_1.dfs0"), out header);
        Assert.Equal(eumItem.eumIWaterLevel, header.Items[0].Quantity.Item);
        ReadDfs0(Path.Combine(folder, "grid.dfs3_all_2.dfs0"), out header);
        Assert.Equal(eumItem.eumIItemUndefined, header.Items[0].Quantity.Item);
    }

    [Fact]
    public void Interpolation_BilinearGivesTheLinearFunction_NearestTheCell_DeleteValuesStayEmpty_InAFilePerStation()
    {
        string folder = NewFolder();
        string shp = Stations(folder, Utm32, (500230, 4982460, "P", 0));
        // Column 4 holds the delete value, and elsewhere the values are 2x + 3y. Because that is
        // linear, bilinear interpolation has to return it exactly.
        string grid = Grid(folder, "grid.dfs2", Utm32, 500000, 4982000, 100, 5, 6, 0, 1, (i, t, z, y, x) => x == 4 ? 1e-35f : 2 * x + 3 * y);
        string csv = Path.Combine(folder, "grid.dfs2_1.csv");
        Form form = Open(shp, grid);

        Get<ComboBox>(form, "comboBox_RM").SelectedIndex = 1;
        CultureInfo culture = CultureInfo.CurrentCulture;
        // The German culture checks that the csv keeps points as decimal separators whatever the
        // current culture is.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        Extract(form);
        CultureInfo.CurrentCulture = culture;
        Assert.Equal("(2.30;4.60)", File.ReadAllLines(csv)[0].Split(',').Last());
        // At 2.30 and 4.60 cells, bilinear gives 2 * 2.3 + 3 * 4.6 = 18.4, while nearest rounds to
        // column 2, row 5 and gives 4 + 15 = 19.
        Assert.Equal(2 * 2.3 + 3 * 4.6, double.Parse(File.ReadAllLines(csv)[2].Split(',').Last(), CultureInfo.InvariantCulture), 4);
        Get<ComboBox>(form, "comboBox_RM").SelectedIndex = 0;
        Extract(form);
        Assert.Equal("19", File.ReadAllLines(csv)[2].Split(',').Last());

        // Station Q falls at 4.00 and 1.00 cells, in the column of delete values, so its csv cell
        // is empty and its dfs0 holds 1e-35. With checkBox_dfs0Name checked, the dfs0 is named
        // after the station.
        Call(form, "button_ShpFileIn_Click", Stations(folder, Utm32, (500400, 4982100, "Q", 0)));
        Get<CheckBox>(form, "checkBox_dfs0Name").Checked = true;
        Extract(form);
        Assert.Equal("", File.ReadAllLines(csv)[2].Split(',').Last());
        Assert.Equal(1e-35f, ReadDfs0(Path.Combine(folder, "Q_1.dfs0"), out DfsBuilder header)[0][0]);
    }

    [Fact]
    public void Escape_DuringAnExtraction_StopsIt_WritesNoCsv_AndLeavesTheTabsEnabled()
    {
        string folder = NewFolder();
        string csv = Path.Combine(folder, "grid.dfs2_1.csv");
        Form form = Open(Stations(folder, Utm32, (500120, 4982130, "A", 0)), Grid(folder, "grid.dfs2", Utm32, 500000, 4982000, 100, 3, 3, 0, 1, (i, t, z, y, x) => 1));
        // A Windows Forms timer ticks only while messages are pumped. The sleep lets its interval
        // pass, so the Escape key reaches the form from inside the running extraction.
        using (Timer escape = new Timer { Interval = 1 })
        {
            escape.Tick += (s, e) =>
            {
                escape.Stop();
                // OnKeyDown is protected, so it is called through reflection.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new KeyEventArgs(Keys.Escape) });
            };
            escape.Start();
            System.Threading.Thread.Sleep(20);
            Extract(form);
        }

        // The aborted run ends its log with the abort line and writes no csv, and a second run
        // afterwards still completes.
        Assert.EndsWith("Process aborted by user...", File.ReadAllText(Path.Combine(folder, "grid.log")).TrimEnd());
        Assert.False(File.Exists(csv));
        Assert.True(Get<TabControl>(form, "tabControl1").Enabled);
        Extract(form);
        Assert.True(File.Exists(csv));
    }
}
