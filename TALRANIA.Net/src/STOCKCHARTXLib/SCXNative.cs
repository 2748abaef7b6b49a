/*
 * Declares interop enums for the chart control's study, series and symbol types. The
 * TypeIdentifier attributes let these local copies match the library's own types by scope and
 * name, so the numbers here must match the control's values.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace STOCKCHARTXLib
{
    [Guid("F24289D1-3AD6-436D-7355-74EF8CCE07D7")]
    [TypeIdentifier("6556e667-f828-4d0e-af3e-c0fc768796cc", "STOCKCHARTXLib.StudyType")]
    public enum StudyType
    {
        /// <summary>
        /// Codes run without a gap from 0 to 13 in declaration order.
        /// </summary>
        lsEllipse = 0,
        lsRectangle = 1,
        lsTrendLine = 2,
        lsSpeedLines = 3,
        lsGannFan = 4,
        lsFibonacciArcs = 5,
        lsFibonacciFan = 6,
        lsFibonacciRetracements = 7,
        lsFibonacciTimeZones = 8,
        lsTironeLevels = 9,
        lsQuadrantLines = 10,
        lsRaffRegression = 11,
        lsErrorChannel = 12,
        lsFreehand = 13
    }

    [Guid("F24289D5-3AD6-436D-9555-94EF8CCE00D6")]
    [TypeIdentifier("6556e667-f828-4d0e-af3e-c0fc768796cc", "STOCKCHARTXLib.SeriesType")]
    public enum SeriesType
    {
        stLineChart = 502,
        stVolumeChart = 503,
        /// <summary>
        /// Members are not listed in numeric order, and 504 and 505 are not declared.
        /// </summary>
        stStockBarChart = 500, // 0x000001F4
        stStockBarChartHLC = 506,
        stCandleChart = 501
    }

    [Guid("F24289D5-3AD6-436D-9355-92EF8CCE00D1")]
    [TypeIdentifier("6556e667-f828-4d0e-af3e-c0fc768796cc", "STOCKCHARTXLib.SymbolType")]
    public enum SymbolType
    {
        soBuySymbolObject = 1,
        soSellSymbolObject = 2,
        soExitSymbolObject = 3,
        /// <summary>
        /// Code 4 is not declared; the values jump from 3 to 5.
        /// </summary>
        soExitLongSymbolObject = 5,
        soExitShortSymbolObject = 6,
        soSignalSymbolObject = 7
    }
}
