/*
 * Builds a typed DataSet with one table, Top20, whose rows pair a ranking position with that
 * stock's quote figures so a window can bind to them. The table declares its columns once, by name
 * and type, in its constructor. Each typed property on Top20Row reads and writes a column by that
 * same name, so the two lists must stay in step. Rows are made by the table through
 * NewRowFromBuilder, filled through the properties, then added with AddTop20Row.
 */
using System.ComponentModel;
using System.Data;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.S21Form.Form3xx
{
    /// <summary>
    /// The rows a top-20 window shows: the ranking from S21DSet.Top20 with each stock's quote
    /// figures copied in (Form307, BaseFormTop20).
    /// </summary>
    [DesignerCategory("code")]
    public class Top20Grid : DataSet
    {
        /// <summary>
        /// Created with the field so the constructor can add it; the Top20 property returns this
        /// same instance for the life of the DataSet.
        /// </summary>
        private readonly Top20DataTable _top20 = new Top20DataTable();

        public Top20Grid()
        {
            DataSetName = "Top20Grid";
            // Adding the table here puts it in Tables, so Tables["Top20"] and the Top20 property
            // give the same object.
            Tables.Add(_top20);
        }

        public Top20DataTable Top20
        {
            get { return _top20; }
        }

        public class Top20DataTable : S21DSet.S21DataTable<Top20Row>
        {
            /// <summary>
            /// Passes the table name, then 21 name/type pairs in column order. LastPrice,
            /// ClosePrice and Change are int and Value is long, while the bid, offer, open, high
            /// and low prices are double. A property's type must match its column here, so changing
            /// one means changing the other.
            /// </summary>
            public Top20DataTable()
                : base("Top20", null,
                      "Rank", typeof(int),
                      "StockCode", typeof(string),
                      "Top20Type", typeof(string),
                      "Name", typeof(string),
                      "Volume", typeof(double),
                      "Frequency", typeof(int),
                      "LastPrice", typeof(int),
                      "ClosePrice", typeof(int),
                      "AveragePrice", typeof(double),
                      "Change", typeof(int),
                      "Value", typeof(long),
                      "ArrivalSequence", typeof(int),
                      "BidLot", typeof(double),
                      "BidVolume", typeof(double),
                      "BidPrice", typeof(double),
                      "OfferLot", typeof(double),
                      "OfferVolume", typeof(double),
                      "OfferPrice", typeof(double),
                      "OpenPrice", typeof(double),
                      "HighPrice", typeof(double),
                      "LowPrice", typeof(double))
            {
            }

            /// <summary>
            /// Returns a detached row from the base class; it joins Rows only once it is passed to
            /// AddTop20Row.
            /// </summary>
            public Top20Row NewTop20Row() { return NewTypedRow(); }
            /// <summary>
            /// DataRowCollection.Add rejects a row that already belongs to a table, so each row
            /// from NewTop20Row can be added once.
            /// </summary>
            public void AddTop20Row(Top20Row row) { Rows.Add(row); }
            /// <summary>
            /// DataTable.NewRow calls this override, which makes every new row of this table a
            /// Top20Row.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new Top20Row(builder); }
        }

        public class Top20Row : S21DSet.S21DataRow
        {
            /// <summary>
            /// Internal, so rows come only from the table's builder, which ties each row to the
            /// table's columns.
            /// </summary>
            internal Top20Row(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// Each property reads through the base Get&lt;T&gt; with the column name and writes
            /// through the DataRow indexer. A misspelt name fails at run time, not at compile time.
            /// </summary>
            public int Rank
            {
                get { return Get<int>("Rank"); }
                set { this["Rank"] = value; }
            }

            public string StockCode
            {
                get { return Get<string>("StockCode"); }
                set { this["StockCode"] = value; }
            }

            public string Top20Type
            {
                get { return Get<string>("Top20Type"); }
                set { this["Top20Type"] = value; }
            }

            public string Name
            {
                get { return Get<string>("Name"); }
                set { this["Name"] = value; }
            }

            public double Volume
            {
                get { return Get<double>("Volume"); }
                set { this["Volume"] = value; }
            }

            public int Frequency
            {
                get { return Get<int>("Frequency"); }
                set { this["Frequency"] = value; }
            }

            public int LastPrice
            {
                get { return Get<int>("LastPrice"); }
                set { this["LastPrice"] = value; }
            }

            public int ClosePrice
            {
                get { return Get<int>("ClosePrice"); }
                set { this["ClosePrice"] = value; }
            }

            public double AveragePrice
            {
                get { return Get<double>("AveragePrice"); }
                set { this["AveragePrice"] = value; }
            }

            public int Change
            {
                get { return Get<int>("Change"); }
                set { this["Change"] = value; }
            }

            /// <summary>
            /// The only long column; Volume, by contrast, is double.
            /// </summary>
            public long Value
            {
                get { return Get<long>("Value"); }
                set { this["Value"] = value; }
            }

            public int ArrivalSequence
            {
                get { return Get<int>("ArrivalSequence"); }
                set { this["ArrivalSequence"] = value; }
            }

            public double BidLot
            {
                get { return Get<double>("BidLot"); }
                set { this["BidLot"] = value; }
            }

            public double BidVolume
            {
                get { return Get<double>("BidVolume"); }
                set { this["BidVolume"] = value; }
            }

            public double BidPrice
            {
                get { return Get<double>("BidPrice"); }
                set { this["BidPrice"] = value; }
            }

            public double OfferLot
            {
                get { return Get<double>("OfferLot"); }
                set { this["OfferLot"] = value; }
            }

            public double OfferVolume
            {
                get { return Get<double>("OfferVolume"); }
                set { this["OfferVolume"] = value; }
            }

            public double OfferPrice
            {
                get { return Get<double>("OfferPrice"); }
                set { this["OfferPrice"] = value; }
            }

            public double OpenPrice
            {
                get { return Get<double>("OpenPrice"); }
                set { this["OpenPrice"] = value; }
            }

            public double HighPrice
            {
                get { return Get<double>("HighPrice"); }
                set { this["HighPrice"] = value; }
            }

            /// <summary>
            /// Last column of the list. A new column needs both an entry in the Top20DataTable
            /// constructor and a property like this one.
            /// </summary>
            public double LowPrice
            {
                get { return Get<double>("LowPrice"); }
                set { this["LowPrice"] = value; }
            }
        }
    }
}
