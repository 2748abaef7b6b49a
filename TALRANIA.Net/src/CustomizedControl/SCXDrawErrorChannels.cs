/*
 * Gives a named chart drawing the control's trend-line object type and colours it red, converting
 * the OLE colour to the unsigned value the control's setter takes.
 */
using AxSTOCKCHARTXLib;
using System;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXDrawErrorChannels : SCXDrawObject
    {
        public SCXDrawErrorChannels(AxStockChartX scx, string name) : base(name)
        {
            ObjType = STOCKCHARTXLib.ObjectType.otTrendLineObject;
            scx.set_ObjectColor(ObjType, name, (UInt32)System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Red));
        }
    }
}
