/*
 * Builds an int array of length n with every element set to value.
 */
namespace EvnoMex
{
    public static class Math1D
    {
        public static int[] Uniform(int n, int value)
        {
            int[] values = new int[n];
            for (int i = 0; i < n; i++) values[i] = value;
            return values;
        }
    }
}
