using System;
using System.ComponentModel;
using System.Data;

namespace TALRANIA.Net.S21Form.Form3xx
{
    /// <summary>
    /// Data set behind Form302's bsGraph: the table PlotPriceByTime, sorted by TimeStamp.
    /// </summary>
    [DesignerCategory("code")]
    public class dsPriceByTime : DataSet
    {
        public dsPriceByTime()
        {
            DataSetName = "dsPriceByTime";
            DataTable table = new DataTable("PlotPriceByTime");
            table.Columns.Add("TimeStamp", typeof(DateTime));
            Tables.Add(table);
        }
    }
}
