using System;
using DHI.Generic.MikeZero;

namespace EvnoMex
{
    /// <summary>
    /// The check at start that DHI's EUM quantities and units can be read.
    /// </summary>
    public class EUM_2012r
    {
        public bool okRead;

        public EUM_2012r()
        {
            okRead = Enum.GetNames(typeof(eumItem)).Length > 0 && Enum.GetNames(typeof(eumUnit)).Length > 0;
        }
    }
}
