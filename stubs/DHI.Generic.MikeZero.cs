// Stand-in for DHI's DFS library (DHI.Generic.MikeZero, DHI.Generic.MikeZero.DFS), which no registry here
// serves: the eum and dfs types that Shape_plus_dfs23_to_dfs0 names, and a file access for dfs0, dfs2 and
// dfs3 files. DHI's own file layout can't be had, so the files keep the same content in a plain binary
// layout of its own: header (titles, projection, time axis, delete value, items), then the float values
// of each item at each time step.
using System;
using System.Collections.Generic;
using System.IO;
using DHI.Generic.MikeZero.DFS;

namespace DHI.Generic.MikeZero
{
    public enum eumItem { eumIItemUndefined, eumIWaterLevel }

    public enum eumUnit { eumUUnitUndefined, eumUsec, eumUmeter }

    public class eumQuantity
    {
        public eumItem Item;
        public eumUnit Unit;

        public eumQuantity(eumItem item, eumUnit unit)
        {
            Item = item;
            Unit = unit;
        }
    }
}

namespace DHI.Generic.MikeZero.DFS
{
    public enum TimeAxisType { CalendarEquidistant }

    public enum DataValueType { Instantaneous }

    public enum ProjectionType { Undefined, Projection }

    /// <summary>A dynamic item: Size is empty for dfs0, {nX, nY} for dfs2, {nX, nY, nZ} for dfs3.</summary>
    public class DfsItemInfo
    {
        public string Name;
        public eumQuantity Quantity = new eumQuantity(eumItem.eumIItemUndefined, eumUnit.eumUUnitUndefined);
        public DataValueType ValueType = DataValueType.Instantaneous;
        public int[] Size = new int[0];
        public double dX, dY;

        internal int Count
        {
            get { int n = 1; foreach (int k in Size) n *= k; return n; }
        }
    }

    /// <summary>The header a dfs file is built from, and read back as.</summary>
    public class DfsBuilder
    {
        private const string Magic = "DFS stand-in 1";
        public string Title = "", ApplicationTitle = "";
        public int ApplicationVersion;
        public ProjectionType ProjectionType = ProjectionType.Undefined;
        public string Projection = "";
        public double Easting, Northing, Orientation;
        public DateTime StartTime;
        public double TimeStep;
        public int NumberOfTimeSteps;
        public float DeleteValue = 1e-35f;
        public List<DfsItemInfo> Items = new List<DfsItemInfo>();

        /// <summary>Writes the header to a new file and returns the file, open for writing its values.</summary>
        public DfsFile CreateFile(string fileName)
        {
            FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
            BinaryWriter w = new BinaryWriter(stream);
            w.Write(Magic); w.Write(Title); w.Write(ApplicationTitle); w.Write(ApplicationVersion);
            w.Write(ProjectionType == ProjectionType.Projection);
            if (ProjectionType == ProjectionType.Projection)
            {
                w.Write(Projection); w.Write(Easting); w.Write(Northing); w.Write(Orientation);
            }
            w.Write(StartTime.Ticks); w.Write(TimeStep); w.Write(NumberOfTimeSteps); w.Write(DeleteValue);
            w.Write(Items.Count);
            foreach (DfsItemInfo item in Items)
            {
                w.Write(item.Name); w.Write((int)item.Quantity.Item); w.Write((int)item.Quantity.Unit); w.Write((int)item.ValueType);
                w.Write(item.Size.Length);
                foreach (int n in item.Size) w.Write(n);
                if (item.Size.Length > 0) { w.Write(item.dX); w.Write(item.dY); }
            }
            w.Flush();
            return new DfsFile(this, stream);
        }

        internal static DfsBuilder Read(BinaryReader r)
        {
            if (r.ReadString() != Magic) throw new InvalidDataException("Not a dfs file");
            DfsBuilder h = new DfsBuilder { Title = r.ReadString(), ApplicationTitle = r.ReadString(), ApplicationVersion = r.ReadInt32() };
            if (r.ReadBoolean())
            {
                h.ProjectionType = ProjectionType.Projection;
                h.Projection = r.ReadString(); h.Easting = r.ReadDouble(); h.Northing = r.ReadDouble(); h.Orientation = r.ReadDouble();
            }
            h.StartTime = new DateTime(r.ReadInt64()); h.TimeStep = r.ReadDouble(); h.NumberOfTimeSteps = r.ReadInt32(); h.DeleteValue = r.ReadSingle();
            for (int i = r.ReadInt32(); i > 0; i--)
            {
                DfsItemInfo item = new DfsItemInfo { Name = r.ReadString() };
                item.Quantity = new eumQuantity((eumItem)r.ReadInt32(), (eumUnit)r.ReadInt32());
                item.ValueType = (DataValueType)r.ReadInt32();
                item.Size = new int[r.ReadInt32()];
                for (int k = 0; k < item.Size.Length; k++) item.Size[k] = r.ReadInt32();
                if (item.Size.Length > 0) { item.dX = r.ReadDouble(); item.dY = r.ReadDouble(); }
                h.Items.Add(item);
            }
            return h;
        }
    }

    /// <summary>An open dfs file: its header, and its values by item and time step.</summary>
    public class DfsFile
    {
        public readonly DfsBuilder Header;
        private Stream _stream;
        private readonly long _dataStart;

        internal DfsFile(DfsBuilder header, Stream stream)
        {
            Header = header;
            _stream = stream;
            _dataStart = stream.Position;
        }

        public static DfsFile Open(string fileName)
        {
            FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            try
            {
                return new DfsFile(DfsBuilder.Read(new BinaryReader(stream)), stream);
            }
            catch (Exception)
            {
                stream.Close();
                throw;
            }
        }

        public float[] ReadItemTimeStep(int item, int timeStep)
        {
            long offset = 0, stepSize = 0;
            for (int i = 0; i < Header.Items.Count; i++)
            {
                if (i == item) offset = stepSize;
                stepSize += Header.Items[i].Count;
            }
            _stream.Position = _dataStart + 4 * (timeStep * stepSize + offset);
            BinaryReader r = new BinaryReader(_stream);
            float[] data = new float[Header.Items[item].Count];
            for (int k = 0; k < data.Length; k++) data[k] = r.ReadSingle();
            return data;
        }

        /// <summary>Appends the values of the next item, time step after time step, item after item.</summary>
        public void WriteItemTimeStepNext(float[] data)
        {
            _stream.Seek(0, SeekOrigin.End);
            BinaryWriter w = new BinaryWriter(_stream);
            foreach (float v in data) w.Write(v);
            w.Flush();
        }

        public void Close()
        {
            if (_stream != null) _stream.Close();
            _stream = null;
        }
    }
}
