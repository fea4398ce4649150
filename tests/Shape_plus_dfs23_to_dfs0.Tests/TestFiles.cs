/*
 * Builds test shapefiles and MIKE dfs2/dfs3 grids in fresh temporary folders, drives the form's
 * private click handlers through reflection, and reads back the dfs0 files it writes. A test opens
 * both inputs with Open, runs Extract inside AnsweringDialogs so that modal message boxes get
 * closed instead of blocking, and then checks the output with ReadDfs0. Tests in the assembly do
 * not run in parallel, which keeps AnsweringDialogs from closing another test's dialogs. Grid
 * relies on the Start time and the fixed three hourly steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DHI.Generic.MikeZero;
using DHI.Generic.MikeZero.DFS;
using EvnoMex;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Makes the shapefiles and grids the tests work on, and drives the form as its user would.</summary>
static class TestFiles
{
    /// <summary>
    /// Geographic WKT, which Utm32 reuses as the base coordinate system of its projected
    /// definition.
    /// </summary>
    public const string Wgs84 = "GEOGCS[\"GCS_WGS_1984\",DATUM[\"D_WGS_1984\",SPHEROID[\"WGS_1984\",6378137.0,298.257223563]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]]";
    public const string Utm32 = "PROJCS[\"WGS_1984_UTM_Zone_32N\"," + Wgs84 + ",PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"False_Easting\",500000.0],PARAMETER[\"False_Northing\",0.0],PARAMETER[\"Central_Meridian\",9.0],PARAMETER[\"Scale_Factor\",0.9996],PARAMETER[\"Latitude_Of_Origin\",0.0],UNIT[\"Meter\",1.0]]";
    /// <summary>
    /// First time step of every grid that Grid writes; the later steps follow at one-hour
    /// intervals.
    /// </summary>
    public static readonly DateTime Start = new DateTime(2020, 1, 1, 6, 0, 0);

    public static string NewFolder()
    {
        // A GUID name keeps each test's output from colliding with files left by other tests.
        string folder = Path.Combine(Path.GetTempPath(), "shp_dfs_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    /// <summary>A point shapefile with the fields Name (text), Code (text) and Layer (number).</summary>
    public static string Stations(string folder, string prj, params (double x, double y, string name, int layer)[] points)
    {
        string path = Path.Combine(folder, "stations.shp");
        // The Code field is the name prefixed with "C", so a station named "1" gets the code "C1".
        Shapefile.WriteAllFeatures(points.Select(p => (IFeature)new Feature(new Point(p.x, p.y),
            new AttributesTable { { "Name", p.name }, { "Code", "C" + p.name }, { "Layer", p.layer } })), path, prj, Encoding.UTF8);
        return path;
    }

    public static string Polygons(string folder)
    {
        string path = Path.Combine(folder, "areas.shp");
        Polygon square = new GeometryFactory().CreatePolygon(new[] { new Coordinate(0, 0), new Coordinate(1, 0), new Coordinate(1, 1), new Coordinate(0, 0) });
        // Writes without a projection string, unlike Stations.
        Shapefile.WriteAllFeatures(new IFeature[] { new Feature(square, new AttributesTable { { "Name", "A" } }) }, path, null, Encoding.UTF8);
        return path;
    }

    /// <summary>A dfs2 (nZ = 0) or dfs3 grid of nI items (the first a water level, the others undefined) at 3 time steps of an hour, with value(item, step, z, y, x) in each cell.</summary>
    public static string Grid(string folder, string name, string wkt, double easting, double northing, double dx, int nX, int nY, int nZ, int nI,
                              Func<int, int, int, int, int, float> value)
    {
        // Easting and northing place the grid's origin in the given WKT projection, and dx is used
        // for both cell sizes.
        DfsBuilder builder = new DfsBuilder
        {
            ProjectionType = ProjectionType.Projection, Projection = wkt, Easting = easting, Northing = northing,
            StartTime = Start, TimeStep = 3600, NumberOfTimeSteps = 3
        };
        for (int i = 0; i < nI; i++)
        {
            builder.Items.Add(new DfsItemInfo
            {
                Name = "Item" + (i + 1), Quantity = new eumQuantity(i == 0 ? eumItem.eumIWaterLevel : eumItem.eumIItemUndefined, eumUnit.eumUmeter),
                Size = nZ > 0 ? new[] { nX, nY, nZ } : new[] { nX, nY }, dX = dx, dY = dx
            });
        }
        string path = Path.Combine(folder, name);
        DfsFile file = builder.CreateFile(path);
        // The file takes each step's items in turn, so time is the outer loop and items the inner
        // one.
        for (int t = 0; t < 3; t++)
            for (int i = 0; i < nI; i++)
            {
                List<float> data = new List<float>();
                // Using Math.Max gives a dfs2 grid a single layer with z = 0. Within each layer x
                // runs fastest, then y.
                for (int z = 0; z < Math.Max(nZ, 1); z++)
                    for (int y = 0; y < nY; y++)
                        for (int x = 0; x < nX; x++) data.Add(value(i, t, z, y, x));
                file.WriteItemTimeStepNext(data.ToArray());
            }
        file.Close();
        return path;
    }

    public static FormShape_plus_dfs23_to_dfs0_2016 Window()
    {
        return new FormShape_plus_dfs23_to_dfs0_2016(new string[0]);
    }

    public static T Get<T>(Form form, string name)
    {
        // Reads a private field of the form by name. A wrong name makes GetField return null, and
        // the cast then fails.
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    public static void Call(Form form, string method, params object[] args)
    {
        // A single argument selects a handler taking a file path. Any other count selects the
        // usual (object, EventArgs) event handler overload.
        Type[] types = args.Length == 1 ? new[] { typeof(string) } : new[] { typeof(object), typeof(EventArgs) };
        form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, types, null).Invoke(form, args);
    }

    /// <summary>The form with both files opened, as picked in the window.</summary>
    public static FormShape_plus_dfs23_to_dfs0_2016 Open(string shp, string grid)
    {
        FormShape_plus_dfs23_to_dfs0_2016 form = Window();
        Call(form, "button_ShpFileIn_Click", shp);
        Call(form, "button_Dfs23FileIn_Click", grid);
        return form;
    }

    public static void Extract(Form form)
    {
        // The two nulls stand for the sender and event args of the click handler.
        Call(form, "button_createDfs0_Click", null, null);
    }

    /// <summary>Runs action, answering each modal dialog it shows with its default button; returns their titles and texts.</summary>
    public static List<string> AnsweringDialogs(Action action)
    {
        List<string> shown = new List<string>();
        // The WinForms timer ticks on this thread through the message loop that a modal dialog
        // runs, so it can close the dialog while action is blocked inside it.
        using (Timer timer = new Timer { Interval = 100 })
        {
            timer.Tick += (s, e) =>
            {
                // Takes a copy with ToList first, because closing a dialog changes
                // Application.OpenForms during the loop.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    shown.Add(dialog.Text + ": " + string.Join(" | ", dialog.Controls.Cast<Control>().Select(c => c.Text)));
                    // Every dialog gets OK, whatever its buttons are.
                    dialog.DialogResult = DialogResult.OK;
                    dialog.Close();
                }
            };
            timer.Start();
            action();
        }
        return shown;
    }

    /// <summary>The values of every item at every time step of a dfs0 file, and its header.</summary>
    public static float[][] ReadDfs0(string path, out DfsBuilder header)
    {
        DfsFile file = DfsFile.Open(path);
        header = file.Header;
        // Each dfs0 item holds one value per time step, so only element 0 of each read is kept;
        // the result is indexed as [item][step].
        float[][] values = Enumerable.Range(0, file.Header.Items.Count)
            .Select(i => Enumerable.Range(0, file.Header.NumberOfTimeSteps).Select(t => file.ReadItemTimeStep(i, t)[0]).ToArray()).ToArray();
        file.Close();
        return values;
    }
}
