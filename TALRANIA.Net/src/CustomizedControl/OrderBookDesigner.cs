/*
 * Adds four design-time verbs to an OrderBook control, all of which act on the GridEXAdv grid that
 * the control exposes. Initialize must run first: it captures that grid and builds a nested
 * GridEXAdvDesigner for it, and the first verb forwards to that designer. The load verb reads a
 * chosen .gxl file into the grid's layout. The two check verbs ask for an .xml file, then read the
 * form's and the grid's Name values through TypeDescriptor and assign them again.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;

using TALRANIA.LayoutTools;

namespace TALRANIA.Net.CustomizedControl {
	public class OrderBookDesigner : System.Windows.Forms.Design.ControlDesigner {
		/// <summary>
		/// Built on the first Verbs access and reused afterwards, so the four verbs are created
		/// once per designer instance.
		/// </summary>
		private DesignerVerbCollection m_verbCollection;
		private GridEXAdv        GrdOrderBook;
		private GridEXAdvDesigner gdOrderBook;

		public override void Initialize(IComponent component) { 
			base.Initialize(component);
			// The cast throws InvalidCastException if this designer is attached to a component
			// that is not an OrderBook.
			GrdOrderBook = ((OrderBook) component).GridEXAdvOrderBook;
			// The nested designer is initialized against the inner grid so that OnDesigner can
			// invoke its verbs.
			gdOrderBook =new GridEXAdvDesigner();
			gdOrderBook.Initialize(GrdOrderBook);
		}

		public override System.ComponentModel.Design.DesignerVerbCollection Verbs {
			get { return getVerbs(); }
		}

		private DesignerVerbCollection getVerbs() {
			if(m_verbCollection==null) {
				m_verbCollection= new DesignerVerbCollection();
				m_verbCollection.Add(new DesignerVerb("GridEX Desiger...",new EventHandler(OnDesigner)));
				m_verbCollection.Add(new DesignerVerb("Load GridEX Bid Layout...",new EventHandler(OnLoadLayout)));
				m_verbCollection.Add(new DesignerVerb("Check in GridEX Bid Layout...",new EventHandler(OnCheckInLayout)));
				m_verbCollection.Add(new DesignerVerb("Check out GridEX Bid Layout...",new EventHandler(OnCheckOutLayout)));
			}
			return m_verbCollection;
		}

		private void OnDesigner(object sender, EventArgs e) {
			// Forwards to the nested designer's first verb, so Initialize must have run and that
			// designer must expose at least one verb.
			gdOrderBook.Verbs[0].Invoke();
		}

		private void OnLoadLayout(object sender, EventArgs e) {
			GridEXAdv grid=GrdOrderBook;
			OpenFileDialog ofl=new OpenFileDialog();
			ofl.Filter="Layout File (*.gxl)|*.gxl";
			if(ofl.ShowDialog()==DialogResult.OK) {
					// FileMode.Open throws if the chosen file no longer exists when it is opened.
					FileStream fs=new FileStream(ofl.FileName,FileMode.Open);

					grid.GridEXObject.LoadLayoutFile(fs);
				fs.Close();
			}
		}

		private void OnCheckInLayout(object sender, EventArgs e) {
			PropertyDescriptor p;
			GridEXAdv grid=GrdOrderBook;
			OpenFileDialog ofl=new OpenFileDialog();
			ofl.Filter="Xml File (*.xml)|*.xml";
			if(ofl.ShowDialog()==DialogResult.OK) {				
				Form form=grid.FindForm();
				p=TypeDescriptor.GetProperties(form)["Name"];
				form.Name=(string)p.GetValue(form);
				p=TypeDescriptor.GetProperties(grid)["Name"];
				// The grid's Name is only touched when it exposes a string Name property, and the
				// value read is written back unchanged through the descriptor.
				if(p!=null && p.PropertyType==typeof(string)) {
					string name=(string)p.GetValue(grid);
					p=TypeDescriptor.GetProperties(grid)["Name"];
					p.SetValue(grid, name);
				}
			}
		}

		/// <summary>
		/// Performs the same steps as OnCheckInLayout; only the verb that triggers it differs.
		/// </summary>
		private void OnCheckOutLayout(object sender, EventArgs e) {
			PropertyDescriptor p;
			GridEXAdv grid = GrdOrderBook;
			OpenFileDialog ofl = new OpenFileDialog();
			ofl.Filter = "Xml File (*.xml)|*.xml";
			if (ofl.ShowDialog() == DialogResult.OK) {
				Form form = grid.FindForm();
				p = TypeDescriptor.GetProperties(form)["Name"];
				form.Name = (string)p.GetValue(form);
				p = TypeDescriptor.GetProperties(grid)["Name"];
				if (p != null && p.PropertyType == typeof(string)) {
					string name = (string)p.GetValue(grid);
					p = TypeDescriptor.GetProperties(grid)["Name"];
					p.SetValue(grid, name);
				}
			}
		}
	}
}
