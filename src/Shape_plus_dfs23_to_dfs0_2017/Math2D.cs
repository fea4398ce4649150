using System;

namespace EvnoMex
{
    public static class Math2D
    {
        public static float[,] Uniform(int n1, int n2, float value)
        {
            float[,] values = new float[n1, n2];
            for (int i = 0; i < n1; i++)
                for (int j = 0; j < n2; j++) values[i, j] = value;
            return values;
        }

        /// <summary>
        /// The value of the cell nearest to each point p, at row (yP[p] - y0) / dy and column (xP[p] - x0) / dx of values[nY, nX];
        /// noDataOut where that cell is outside the grid or holds noDataIn.
        /// </summary>
        public static float[] NearestNeighbor(float[,] values, int nY, int nX, float y0, float dy, float x0, float dx, float noDataIn,
                                              int nP, float[] yP, float[] xP, float noDataOut)
        {
            float[] valuesP = new float[nP];
            for (int p = 0; p < nP; p++)
            {
                int i = Nearest((yP[p] - y0) / dy), j = Nearest((xP[p] - x0) / dx);
                valuesP[p] = i < 0 || i >= nY || j < 0 || j >= nX || values[i, j] == noDataIn ? noDataOut : values[i, j];
            }
            return valuesP;
        }

        /// <summary>
        /// Linear in both directions between the four cell centres around each point (the edge cells past the last centres);
        /// cells holding noDataIn are left out and the others' weights scaled to sum to one; noDataOut where none is left
        /// or the point is outside the grid.
        /// </summary>
        public static float[] Bilinear(float[,] values, int nY, int nX, float y0, float dy, float x0, float dx, float noDataIn,
                                       int nP, float[] yP, float[] xP, float noDataOut)
        {
            float[] valuesP = new float[nP];
            for (int p = 0; p < nP; p++)
            {
                double fy = (yP[p] - y0) / dy, fx = (xP[p] - x0) / dx;
                int i0 = Math.Max(0, Math.Min((int)Math.Floor(fy), nY - 2)), j0 = Math.Max(0, Math.Min((int)Math.Floor(fx), nX - 2));
                double ty = Math.Max(0, Math.Min(fy - i0, 1)), tx = Math.Max(0, Math.Min(fx - j0, 1));
                double sum = 0, weights = 0;
                for (int a = 0; a < 2; a++)
                    for (int b = 0; b < 2; b++)
                    {
                        int i = Math.Min(i0 + a, nY - 1), j = Math.Min(j0 + b, nX - 1);
                        double w = (a == 0 ? 1 - ty : ty) * (b == 0 ? 1 - tx : tx);
                        if (values[i, j] != noDataIn)
                        {
                            sum += w * values[i, j];
                            weights += w;
                        }
                    }
                int iN = Nearest(fy), jN = Nearest(fx);
                bool outside = iN < 0 || iN >= nY || jN < 0 || jN >= nX;
                valuesP[p] = outside || weights == 0 ? noDataOut : (float)(sum / weights);
            }
            return valuesP;
        }

        private static int Nearest(double f)
        {
            return (int)Math.Round(f);
        }
    }
}
