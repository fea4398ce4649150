/*
 * Checks two helpers from EvnoMex: bilinear sampling of a small grid, with -9 marking deleted
 * cells, and the remaining-time estimate.
 */
using System;
using EvnoMex;
using Xunit;

public class RuleTests
{
    [Fact]
    public void Bilinear_TakesEdgeCellsPastTheLastCentres_LeavesOutDeleteValues_AndIsEmptyOutsideTheGrid()
    {
        float[,] values = { { 0, 1 }, { 10, -9 } };
        float[] y = { 0, 1.4f, 0.5f, 1.6f }, x = { 1.3f, 0, 0.5f, 0 };

        float[] v = Math2D.Bilinear(values, 2, 2, 0, 1, 0, 1, -9, 4, y, x, -1);

        Assert.Equal(new[] { 1f, 10f, 11f / 3, -1f }, v);
    }

    [Fact]
    public void RemainingTime_ScalesTheTimeSpentToTheStepsLeft()
    {
        // Ten seconds spent with the arguments 1 and 3 is expected to give 20 seconds.
        Assert.Equal("00:00:20", Math0D.GetRemainingTime(1, 3, DateTime.Now.AddSeconds(-10)));
    }
}
