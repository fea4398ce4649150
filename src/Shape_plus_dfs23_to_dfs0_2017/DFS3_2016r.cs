using DHI.Generic.MikeZero.DFS;

namespace EvnoMex
{
    /// <summary>
    /// A dfs3 grid file: ReadMatrix reads the nZ layers of item kI at time step kT, GetValues puts layer kZ into Values.
    /// </summary>
    public class DFS3_2016r : DFS2_2016r
    {
        public int nZ, kZ;
        private float[] _block;

        protected override void ReadAxis(DfsItemInfo item)
        {
            base.ReadAxis(item);
            nZ = item.Size[2];
        }

        public override void ReadMatrix()
        {
            _block = _file.ReadItemTimeStep(kI, kT);
        }

        public void GetValues()
        {
            Values = GetLayer(_block, kZ);
        }
    }
}
