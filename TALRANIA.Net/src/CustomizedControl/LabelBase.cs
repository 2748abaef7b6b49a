/*
 * A Label subclass that owns a component container and disposes of it together with the label.
 */
using System.Windows.Forms;

namespace TALRANIA.Net.CustomizedControl {
    public class LabelBase : Label {
        private System.ComponentModel.IContainer components = null;

        public LabelBase() {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
    }
}
