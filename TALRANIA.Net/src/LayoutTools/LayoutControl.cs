using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace TALRANIA.LayoutTools
{
    /// <summary>
    /// A layout made of named string values. Data is the values as XML
    /// (&lt;Layout id="..."&gt;&lt;Item key="..."&gt;value&lt;/Item&gt;...&lt;/Layout&gt;), so a
    /// child layout can be stored as one value of its parent.
    /// </summary>
    public class LayoutControl : ILayout
    {
        readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();

        public LayoutControl(string name)
        {
            LayoutId = name;
        }

        /// <summary>Reads the values back from data; null or empty data gives an empty layout.</summary>
        public LayoutControl(string data, string name) : this(name)
        {
            if (string.IsNullOrEmpty(data))
                return;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(data);
            foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("Item"))
                SetData(e.GetAttribute("key"), e.InnerText);
        }

        public string LayoutId { get; private set; }

        public object Data
        {
            get
            {
                StringWriter text = new StringWriter();
                using (XmlWriter w = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
                {
                    w.WriteStartElement("Layout");
                    w.WriteAttributeString("id", LayoutId);
                    foreach (KeyValuePair<string, string> item in items)
                    {
                        w.WriteStartElement("Item");
                        w.WriteAttributeString("key", item.Key);
                        w.WriteString(item.Value);
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                }
                return text.ToString();
            }
        }

        public void SetData(string key, string value)
        {
            RemoveData(key);
            items.Add(new KeyValuePair<string, string>(key, value));
        }

        /// <summary>The value under key, or null.</summary>
        public string GetData(string key)
        {
            foreach (KeyValuePair<string, string> item in items)
                if (item.Key == key)
                    return item.Value;
            return null;
        }

        public void RemoveData(string key)
        {
            items.RemoveAll(item => item.Key == key);
        }

        public string[] GetNameList()
        {
            return items.ConvertAll(item => item.Key).ToArray();
        }
    }
}
