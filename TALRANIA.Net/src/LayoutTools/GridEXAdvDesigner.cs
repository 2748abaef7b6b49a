/*
 * Gives the GridEXAdv designer one verb. The verb opens a file picker limited to .gxl files and
 * passes the chosen file's stream to the grid's LoadLayoutFile.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace TALRANIA.LayoutTools
{
    /// <summary>
    /// Design-time support for GridEXAdv. Its first verb loads a .gxl layout file into the grid.
    /// </summary>
    public class GridEXAdvDesigner : ControlDesigner
    {
        DesignerVerbCollection verbs;

        public override DesignerVerbCollection Verbs
        {
            get
            {
                // The collection is built on first access only, so every later call returns the
                // same verb list.
                if (verbs == null)
                {
                    verbs = new DesignerVerbCollection();
                    verbs.Add(new DesignerVerb("Load GridEX Layout...", new EventHandler(OnLoadLayout)));
                }
                return verbs;
            }
        }

        void OnLoadLayout(object sender, EventArgs e)
        {
            OpenFileDialog ofl = new OpenFileDialog();
            ofl.Filter = "Layout File (*.gxl)|*.gxl";
            if (ofl.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Open fails if the file vanished after it was picked. The using block
                // closes the stream once loading ends. The cast assumes the designed component is
                // a GridEXAdv.
                using (FileStream fs = new FileStream(ofl.FileName, FileMode.Open))
                    ((GridEXAdv)Component).GridEXObject.LoadLayoutFile(fs);
            }
        }
    }
}
