// Makes files to try the tool with: stations.shp (3 stations) and station.shp (1 station) in UTM zone 32N,
// and over them grid.dfs2 (2 items, 3 time steps) and grid.dfs3 (the same with 3 layers), made with the
// DFS stand-in in stubs/. Run from the repository's root as the README says.
using System.IO;
using System.Text;
using DHI.Generic.MikeZero;
using DHI.Generic.MikeZero.DFS;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri;

string wkt = "PROJCS[\"WGS_1984_UTM_Zone_32N\",GEOGCS[\"GCS_WGS_1984\",DATUM[\"D_WGS_1984\",SPHEROID[\"WGS_1984\",6378137.0,298.257223563]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]],PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"False_Easting\",500000.0],PARAMETER[\"False_Northing\",0.0],PARAMETER[\"Central_Meridian\",9.0],PARAMETER[\"Scale_Factor\",0.9996],PARAMETER[\"Latitude_Of_Origin\",0.0],UNIT[\"Meter\",1.0]]";
Func<double, double, string, int, IFeature> Station = (x, y, name, layer) =>
    new Feature(new Point(x, y), new AttributesTable { { "Name", name }, { "Layer", layer } });
Shapefile.WriteAllFeatures(new[] { Station(500230, 4982460, "Alpha", 0), Station(500710, 4982120, "Beta", 1), Station(500480, 4982890, "Gamma", 2) }, "example/stations.shp", wkt, Encoding.UTF8);
Shapefile.WriteAllFeatures(new[] { Station(500230, 4982460, "Alpha", 0) }, "example/station.shp", wkt, Encoding.UTF8);

Action<string, int> Grid = (name, nZ) =>
{
    DfsBuilder builder = new DfsBuilder { ProjectionType = ProjectionType.Projection, Projection = wkt, Easting = 500000, Northing = 4982000,
                                          StartTime = new DateTime(2020, 1, 1), TimeStep = 3600, NumberOfTimeSteps = 3 };
    foreach (string item in new[] { "Water level", "Depth" })
        builder.Items.Add(new DfsItemInfo { Name = item, Quantity = new eumQuantity(eumItem.eumIWaterLevel, eumUnit.eumUmeter),
                                            Size = nZ > 0 ? new[] { 10, 10, nZ } : new[] { 10, 10 }, dX = 100, dY = 100 });
    DfsFile file = builder.CreateFile("example/" + name);
    for (int t = 0; t < 3; t++)
        for (int i = 0; i < 2; i++)
            file.WriteItemTimeStepNext(Enumerable.Range(0, 100 * Math.Max(nZ, 1)).Select(k => (float)(i * 100 + t + (k % 10) + 0.1 * (k / 10))).ToArray());
    file.Close();
};
Grid("grid.dfs2", 0);
Grid("grid.dfs3", 3);
