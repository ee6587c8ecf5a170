/*
 * Declares one shared constant Y value of 1e7 for chart points.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;

namespace MileNix.Windows.Forms.DataVisualization.Charting
{
    public static class EmptyPoint
    {
        public const Double YValue = (Double)1e7;
    }
}
