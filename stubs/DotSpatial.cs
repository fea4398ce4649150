// Stand-in for DotSpatial (DotSpatial.Data, DotSpatial.Projections, DotSpatial.Topology), which no
// registry here serves: just the members that Shape_plus_dfs23_to_dfs0 calls. The shapefile is read by
// NetTopologySuite.IO.Esri.Shapefile; the .prj's WKT is read, and coordinates transformed, by ProjNET.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using NetTopologySuite.IO.Esri;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;
using DotSpatial.Projections;
using DotSpatial.Topology;

namespace DotSpatial.Topology
{
    public class Coordinate
    {
        public double X, Y;
    }
}

namespace DotSpatial.Projections
{
    public class GeographicInfo
    {
        public string Name;
    }

    public class ProjectionInfo
    {
        public string Name;
        public GeographicInfo GeographicInfo = new GeographicInfo();
        internal CoordinateSystem CoordinateSystem;
        private string _wkt = "";

        /// <summary>
        /// This stub gives back the WKT text exactly as it was read from the .prj, whereas
        /// DotSpatial builds the Esri string anew from the parsed projection parameters.
        /// </summary>
        public string ToEsriString()
        {
            return _wkt;
        }

        public static ProjectionInfo FromEsriString(string wkt)
        {
            ProjectionInfo p = new ProjectionInfo { _wkt = wkt };
            p.CoordinateSystem = new CoordinateSystemFactory().CreateFromWkt(wkt);
            ProjectedCoordinateSystem projected = p.CoordinateSystem as ProjectedCoordinateSystem;
            if (projected != null)
            {
                p.Name = projected.Name;
                p.GeographicInfo.Name = projected.GeographicCoordinateSystem.Name;
            }
            else p.GeographicInfo.Name = p.CoordinateSystem.Name;
            return p;
        }
    }
}

namespace DotSpatial.Data
{
    public enum FeatureType { Unspecified, Point, Line, Polygon, MultiPoint }

    public class Feature
    {
        public List<Coordinate> Coordinates = new List<Coordinate>();
    }

    public interface IFeatureSet
    {
        FeatureType FeatureType { get; }
        DataTable DataTable { get; }
        ProjectionInfo Projection { get; }
        bool CanReproject { get; }
        int NumRows();
        Feature GetFeature(int index);
        void Reproject(ProjectionInfo targetProjection);
    }

    public class FeatureSet : IFeatureSet
    {
        private readonly List<Feature> _features = new List<Feature>();

        public FeatureType FeatureType { get; private set; }
        public DataTable DataTable { get; } = new DataTable();
        public ProjectionInfo Projection { get; private set; } = new ProjectionInfo();
        public bool CanReproject { get; private set; }

        public static IFeatureSet Open(string fileName)
        {
            FeatureSet fs = new FeatureSet();
            using (var reader = Shapefile.OpenRead(fileName, null))
            {
                string type = reader.ShapeType.ToString();
                fs.FeatureType = type.StartsWith("MultiPoint") ? FeatureType.MultiPoint : type.StartsWith("Point") ? FeatureType.Point
                    : type.StartsWith("PolyLine") ? FeatureType.Line : type.StartsWith("Polygon") ? FeatureType.Polygon : FeatureType.Unspecified;
                // In this stub every column is typed object and holds the raw field value, unlike
                // DotSpatial, which gives each column the type of its dBase field.
                foreach (var field in reader.Fields) fs.DataTable.Columns.Add(field.Name, typeof(object));
                while (reader.Read(out bool deleted))
                {
                    if (deleted) continue;
                    Feature feature = new Feature();
                    foreach (var c in reader.Geometry.Coordinates) feature.Coordinates.Add(new Coordinate { X = c.X, Y = c.Y });
                    fs._features.Add(feature);
                    object[] row = new object[reader.Fields.Count];
                    for (int k = 0; k < row.Length; k++) row[k] = reader.Fields[k].Value ?? DBNull.Value;
                    fs.DataTable.Rows.Add(row);
                }
                try
                {   // no .prj, or one that can't be read: a projection with no names, which can't be reprojected
                    fs.Projection = ProjectionInfo.FromEsriString(reader.Projection);
                    fs.CanReproject = true;
                }
                catch (Exception) { }
            }
            return fs;
        }

        public int NumRows()
        {
            return _features.Count;
        }

        public Feature GetFeature(int index)
        {
            return _features[index];
        }

        public void Reproject(ProjectionInfo targetProjection)
        {
            MathTransform transform = new CoordinateTransformationFactory()
                .CreateFromCoordinateSystems(Projection.CoordinateSystem, targetProjection.CoordinateSystem).MathTransform;
            foreach (Feature feature in _features)
                foreach (Coordinate c in feature.Coordinates)
                {
                    double[] xy = transform.Transform(new[] { c.X, c.Y });
                    c.X = xy[0];
                    c.Y = xy[1];
                }
            Projection = targetProjection;
        }
    }
}
