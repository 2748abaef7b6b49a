/*
 * Marks a named error-channel drawing as a red trend-line object on the chart control.
 */
using System.Drawing;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawErrorChannels : SCXDrawObject
    {
        public SCXDrawErrorChannels(AxStockChartX scx, string name) :base(name)
        {
            this.ObjType = ObjectType.otTrendLineObject;
            // Relies on ObjType being set first, because the color is keyed by type and name.
            scx.set_ObjectColor(this.ObjType, name, (uint)ColorTranslator.ToOle(Color.Red));
        }              
    }
}
