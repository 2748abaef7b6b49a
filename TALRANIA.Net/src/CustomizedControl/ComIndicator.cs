/*
 * Declares two plain enums: moving-average kinds and a points-or-percent choice.
 */
using System.Windows.Forms;

namespace TALRANIA.Net.CustomizedControl
{
	public enum MAType { Simple, Exponential, TimeSeries, Triangular, Variable, VIDYA, Weighted}
	public enum PointsPercent { Points, Percent}
}
