/*
 * Stores layouts as entries in one XML file. Each call to CheckInLayout or CheckoutLayout re-reads
 * the whole file through load and finds the entry by its id attribute through find. No document is
 * held between calls, so each read sees the file as it is at that moment. CheckInLayout rewrites
 * the whole file after changing a single entry.
 */
using System.IO;
using System.Xml;

namespace TALRANIA.LayoutTools
{
    /// <summary>
    /// Keeps layouts in one XML file (&lt;Layouts&gt;&lt;Layout id="..."&gt;data&lt;/Layout&gt;...).
    /// A missing or empty file is a first start: it holds no layouts yet.
    /// </summary>
    public class FileRepositoryManager : IRepositoryManager
    {
        /// <summary>
        /// This is the only state: the path is read by every load and overwritten by every
        /// check-in.
        /// </summary>
        readonly string xmlPath;

        public FileRepositoryManager(string xmlPath)
        {
            this.xmlPath = xmlPath;
        }

        public void CheckInLayout(ILayout layout)
        {
            XmlDocument doc = load();
            XmlElement entry = find(doc, layout.LayoutId);
            // An unknown id gets a new entry under the root element. A known id is overwritten in
            // place, so each id appears once when written through this method.
            if (entry == null)
            {
                entry = doc.CreateElement("Layout");
                entry.SetAttribute("id", layout.LayoutId);
                doc.DocumentElement.AppendChild(entry);
            }
            // The cast requires Data to be a string. InnerText escapes markup, so the XML text of
            // a LayoutControl is stored as plain text inside the entry.
            entry.InnerText = (string)layout.Data;
            doc.Save(xmlPath);
        }

        public ILayout CheckoutLayout(string layoutId)
        {
            XmlElement entry = find(load(), layoutId);
            // An id with no entry returns an empty LayoutControl, never null.
            return entry == null ? new LayoutControl(layoutId) : new LayoutControl(entry.InnerText, layoutId);
        }

        XmlDocument load()
        {
            XmlDocument doc = new XmlDocument();
            // A zero-length file counts as missing because Load would fail on it. Only an
            // in-memory root is created then, and it reaches disk on the next check-in.
            if (File.Exists(xmlPath) && new FileInfo(xmlPath).Length > 0)
                doc.Load(xmlPath);
            else
                doc.AppendChild(doc.CreateElement("Layouts"));
            return doc;
        }

        static XmlElement find(XmlDocument doc, string layoutId)
        {
            // This is a linear scan by exact, case-sensitive id match, and the first matching
            // entry wins.
            foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("Layout"))
                if (e.GetAttribute("id") == layoutId)
                    return e;
            return null;
        }
    }
}
