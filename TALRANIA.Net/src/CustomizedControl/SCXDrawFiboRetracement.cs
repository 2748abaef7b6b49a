/*
 * Sets up a named chart drawing as a trend-line object coloured red, then writes seven descending
 * level fractions into its line-study parameters.
 */
using AxSTOCKCHARTXLib;
using System;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawFiboRetracement : SCXDrawObject
    {
        public SCXDrawFiboRetracement(AxStockChartX scx, string name) : base(name)
        {
            ObjType = STOCKCHARTXLib.ObjectType.otTrendLineObject;
            scx.set_ObjectColor(ObjType, name, (UInt32)System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Red));

            // Slots 1 to 7 get the standard Fibonacci ratios from 1 down to 0; 0.618, for example,
            // goes to slot 3.
            scx.set_LineStudyParam(name, 1, 1);
            scx.set_LineStudyParam(name, 2, 0.786);
            scx.set_LineStudyParam(name, 3, 0.618);
            scx.set_LineStudyParam(name, 4, 0.5);
            scx.set_LineStudyParam(name, 5, 0.382);
            scx.set_LineStudyParam(name, 6, 0.236);
            scx.set_LineStudyParam(name, 7, 0);
        }
    }
}
