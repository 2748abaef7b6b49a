/*
 * A bare dialog, centred on screen and kept off the taskbar, whose only content is a public list
 * box filling the window; the caller fills and shows it.
 */
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// The list of open child windows that FormsCollectionManager.ShowFormList fills and shows.
    /// </summary>
    public class FormFormList : Form
    {
        public ListBox SharedListForm;

        public FormFormList()
        {
            SharedListForm = new ListBox();
            SuspendLayout();
            SharedListForm.Dock = DockStyle.Fill;
            SharedListForm.Name = "SharedListForm";
            ClientSize = new System.Drawing.Size(220, 260);
            Controls.Add(SharedListForm);
            Name = "FormFormList";
            Text = "Form List";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }
    }
}
