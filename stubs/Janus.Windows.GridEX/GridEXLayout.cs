// Stand-in for the commercial Janus grid (Janus.Windows.GridEX), written from the program's calls:
// grid layouts. A layout is plain XML of this stand-in's own, the same in .gxl files and in
// LayoutString:
//   <GridEXLayout rowHeight="-1">
//     <Column key="StockID" caption="Stock" dataMember="StockID" width="60" visible="true" format="#,##0" aggregate="Sum" />
//   </GridEXLayout>
// Only key is required; caption defaults to none (the header then shows the key), dataMember to the
// key, width to 80, visible to true.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using Janus.Windows.Common.Layouts;

namespace Janus.Windows.GridEX
{
    public class GridEXLayout
    {
        public GridEXLayout() { LayoutReferences = new JanusLayoutReferenceCollection(); }

        public string Key { get; set; }
        public bool IsCurrentLayout { get; set; }
        public string LayoutString { get; set; }
        public JanusLayoutReferenceCollection LayoutReferences { get; private set; }

        internal static void Read(GridEX grid, TextReader reader)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(reader);
            XmlElement root = doc.DocumentElement;
            GridEXTable table = grid.RootTable;
            List<GridEXColumn> columns = new List<GridEXColumn>();
            foreach (XmlElement e in root.GetElementsByTagName("Column"))
            {
                GridEXColumn c = new GridEXColumn();
                c.Key = e.GetAttribute("key");
                if (e.HasAttribute("caption")) c.Caption = e.GetAttribute("caption");
                c.DataMember = e.HasAttribute("dataMember") ? e.GetAttribute("dataMember") : c.Key;
                if (e.HasAttribute("width")) c.Width = int.Parse(e.GetAttribute("width"), CultureInfo.InvariantCulture);
                if (e.HasAttribute("visible")) c.Visible = XmlConvert.ToBoolean(e.GetAttribute("visible"));
                if (e.HasAttribute("format")) c.FormatString = e.GetAttribute("format");
                if (e.HasAttribute("aggregate")) c.AggregateFunction = e.GetAttribute("aggregate");
                columns.Add(c);
            }
            grid.SetColumns(columns);
            table.RowHeight = root.HasAttribute("rowHeight") ? int.Parse(root.GetAttribute("rowHeight"), CultureInfo.InvariantCulture) : -1;
        }

        internal static void Write(GridEX grid, TextWriter writer)
        {
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true, CloseOutput = false };
            using (XmlWriter w = XmlWriter.Create(writer, settings))
            {
                w.WriteStartElement("GridEXLayout");
                if (grid.RootTable.RowHeight != -1)
                    w.WriteAttributeString("rowHeight", grid.RootTable.RowHeight.ToString(CultureInfo.InvariantCulture));
                for (int i = 0; i < grid.RootTable.Columns.Count; i++)
                {
                    GridEXColumn c = grid.RootTable.Columns[i];
                    w.WriteStartElement("Column");
                    w.WriteAttributeString("key", c.Key);
                    if (c.Caption.Length > 0) w.WriteAttributeString("caption", c.Caption);
                    if (!string.IsNullOrEmpty(c.DataMember) && c.DataMember != c.Key) w.WriteAttributeString("dataMember", c.DataMember);
                    w.WriteAttributeString("width", c.Width.ToString(CultureInfo.InvariantCulture));
                    if (!c.Visible) w.WriteAttributeString("visible", "false");
                    if (!string.IsNullOrEmpty(c.FormatString)) w.WriteAttributeString("format", c.FormatString);
                    if (!string.IsNullOrEmpty(c.AggregateFunction)) w.WriteAttributeString("aggregate", c.AggregateFunction);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }
    }

    public class GridEXLayoutCollection
    {
        readonly GridEX grid;
        readonly List<GridEXLayout> list = new List<GridEXLayout>();

        internal GridEXLayoutCollection(GridEX grid) { this.grid = grid; }

        public int Count { get { return list.Count; } }

        public GridEXLayout this[int index] { get { return list[index]; } }

        /// <summary>Adds the layouts; one marked IsCurrentLayout is applied to the grid.</summary>
        public void AddRange(GridEXLayout[] layouts)
        {
            list.AddRange(layouts);
            foreach (GridEXLayout layout in layouts)
                if (layout.IsCurrentLayout) grid.ApplyLayout(layout);
        }
    }
}

namespace Janus.Windows.Common.Layouts
{
    /// <summary>Names an object a layout refers to (e.g. an image of a column style) and holds it.</summary>
    public class JanusLayoutReference
    {
        public JanusLayoutReference(string path) { Path = path; }

        public string Path { get; private set; }
        public object Instance { get; set; }
    }

    public class JanusLayoutReferenceCollection : List<JanusLayoutReference>
    {
    }
}
