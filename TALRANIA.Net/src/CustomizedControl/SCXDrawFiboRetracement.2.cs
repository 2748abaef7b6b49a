/*
 * Sets up a named Fibonacci retracement drawing on the chart as a red trend-line object, then
 * loads its seven ratio levels.
 */
using System.Drawing;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawFiboRetracement : SCXDrawObject
    {  
        public SCXDrawFiboRetracement(AxStockChartX scx, string name) :base(name)
        {
            this.ObjType = ObjectType.otTrendLineObject;
            scx.set_ObjectColor(this.ObjType, name, (uint)ColorTranslator.ToOle(Color.Red));
            // Parameter slots 1 to 7 get the levels in descending order, from the full range (1)
            // down to zero.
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
