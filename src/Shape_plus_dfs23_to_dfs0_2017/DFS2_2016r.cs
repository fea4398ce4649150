using System;
using System.IO;
using System.Windows.Forms;
using DHI.Generic.MikeZero;
using DHI.Generic.MikeZero.DFS;

namespace EvnoMex
{
    /// <summary>
    /// A dfs2 grid file: its header, and the values of item kI at time step kT as a float[nY, nX].
    /// </summary>
    public class DFS2_2016r
    {
        public string FileName = "", FilePath = "", ProjName = "";
        public bool OkHeader;
        public ProjectionType projectionType;
        public double Easting, Northing, Rotation, dX, dY, dT;
        public int nX, nY, nI, nT, kI, kT;
        public string[] ListI = new string[0];
        public eumQuantity[] QuantityI = new eumQuantity[0];
        public DateTime[] T = new DateTime[0];
        public float NoDataValue = 1e-35f;
        public float[,] Values;
        protected DfsFile _file;

        /// <summary>
        /// Reads the header of Path.Combine(FilePath, FileName); okClose closes the file after it, else it stays
        /// open for ReadMatrix; okMessage shows a message when the file can't be read.
        /// </summary>
        public void ReadHeader(bool okClose, bool okMessage)
        {
            Close();
            try
            {
                _file = DfsFile.Open(Path.Combine(FilePath, FileName));
                DfsBuilder h = _file.Header;
                projectionType = h.ProjectionType;
                ProjName = h.ProjectionType == ProjectionType.Undefined ? "" : h.Projection;
                Easting = h.Easting; Northing = h.Northing; Rotation = h.Orientation;
                ReadAxis(h.Items[0]);
                nI = h.Items.Count;
                ListI = new string[nI];
                QuantityI = new eumQuantity[nI];
                for (int i = 0; i < nI; i++)
                {
                    ListI[i] = h.Items[i].Name;
                    QuantityI[i] = h.Items[i].Quantity;
                }
                nT = h.NumberOfTimeSteps;
                dT = h.TimeStep;
                T = new DateTime[nT];
                for (int k = 0; k < nT; k++) T[k] = h.StartTime.AddSeconds(k * dT);
                NoDataValue = h.DeleteValue;
                OkHeader = true;
            }
            catch (Exception e)
            {
                OkHeader = false;
                Close();
                if (okMessage) MessageBox.Show(e.Message, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (okClose) Close();
        }

        protected virtual void ReadAxis(DfsItemInfo item)
        {
            nX = item.Size[0]; nY = item.Size[1];
            dX = item.dX; dY = item.dY;
        }

        public virtual void ReadMatrix()
        {
            Values = GetLayer(_file.ReadItemTimeStep(kI, kT), 0);
        }

        /// <summary>Layer kZ of a block of values stored x first, then y, then z.</summary>
        protected float[,] GetLayer(float[] block, int kZ)
        {
            float[,] values = new float[nY, nX];
            for (int y = 0; y < nY; y++)
                for (int x = 0; x < nX; x++) values[y, x] = block[(kZ * nY + y) * nX + x];
            return values;
        }

        public void Close()
        {
            if (_file != null) _file.Close();
            _file = null;
        }

        /// <summary>Takes over every header field of a dfs3 file.</summary>
        public void Copy(DFS3_2016r dfs3)
        {
            FileName = dfs3.FileName; FilePath = dfs3.FilePath; ProjName = dfs3.ProjName; OkHeader = dfs3.OkHeader;
            projectionType = dfs3.projectionType;
            Easting = dfs3.Easting; Northing = dfs3.Northing; Rotation = dfs3.Rotation; dX = dfs3.dX; dY = dfs3.dY; dT = dfs3.dT;
            nX = dfs3.nX; nY = dfs3.nY; nI = dfs3.nI; nT = dfs3.nT;
            ListI = dfs3.ListI; QuantityI = dfs3.QuantityI; T = dfs3.T; NoDataValue = dfs3.NoDataValue;
        }
    }
}
