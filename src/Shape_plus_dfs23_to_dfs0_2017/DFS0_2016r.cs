using System;
using System.IO;
using DHI.Generic.MikeZero;
using DHI.Generic.MikeZero.DFS;

namespace EvnoMex
{
    /// <summary>
    /// A dfs0 time series file with nI items at nT time steps from T[T0], written from Values[nI, nT].
    /// </summary>
    public class DFS0_2016r
    {
        public string FileName = "", FilePath = "";
        public int nT, T0, nI;
        public DateTime[] T;
        public eumUnit TUnit;
        public double dT;
        public TimeAxisType TType;
        public string[] NameI;
        public eumQuantity[] QuantityI;
        public DataValueType[] DataValueTypeI;
        public bool OkDouble, OkValues;
        public float[,] Values;
        public float NoDataValue = 1e-35f;
        public DfsFile Dfs0File;

        /// <summary>Creates Path.Combine(FilePath, FileName) with its items and time axis; okOpen keeps it open for WriteMatrix.</summary>
        public void CreateEmptyFile(string title, string applicationTitle, int applicationVersion, bool okOpen)
        {
            DfsBuilder builder = new DfsBuilder
            {
                Title = title, ApplicationTitle = applicationTitle, ApplicationVersion = applicationVersion,
                StartTime = T[T0], TimeStep = dT, NumberOfTimeSteps = nT, DeleteValue = NoDataValue
            };
            for (int i = 0; i < nI; i++)
            {
                builder.Items.Add(new DfsItemInfo { Name = NameI[i], Quantity = QuantityI[i], ValueType = DataValueTypeI[i] });
            }
            Dfs0File = builder.CreateFile(Path.Combine(FilePath, FileName));
            if (!okOpen) Close();
        }

        /// <summary>
        /// Writes Values at every time step; without full functionality only the first n items get their data,
        /// the others the delete value.
        /// </summary>
        public void WriteMatrix(bool okFullFunctionality, int nI, int n)
        {
            for (int j = 0; j < nT; j++)
                for (int i = 0; i < nI; i++)
                {
                    Dfs0File.WriteItemTimeStepNext(new[] { okFullFunctionality || i < n ? Values[i, j] : NoDataValue });
                }
        }

        public void Close()
        {
            if (Dfs0File != null) Dfs0File.Close();
        }
    }
}
