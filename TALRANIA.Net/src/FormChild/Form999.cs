/*
 * Shows a single centred label that stretches with the 400x150 window below the inherited header
 * strip, and records itself as the last active form whenever it is activated.
 */
using System;
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Message: shows the last message the exchange or the server sent (FormMain writes it into
    /// lblMessage).
    /// </summary>
    public class Form999 : FormChild
    {
        /// <summary>
        /// Public so the main window can set the message text directly.
        /// </summary>
        public Label lblMessage;

        public Form999()
        {
            lblMessage = new Label();
            SuspendLayout();
            panelHeader.Size = new System.Drawing.Size(394, 20);
            lblMessage.Location = new System.Drawing.Point(3, 23);
            lblMessage.Size = new System.Drawing.Size(394, 124);
            lblMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblMessage.Name = "lblMessage";
            lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ClientSize = new System.Drawing.Size(400, 150);
            Controls.Add(lblMessage);
            // Index 0 brings the inherited header to the front of the z-order, ahead of the label
            // added after it.
            Controls.SetChildIndex(panelHeader, 0);
            Name = "Form999";
            Text = "Message";
            // Runs on every activation, not only the first, so LastActiveForm follows focus back
            // to this window.
            Activated += (s, e) => Program.LastActiveForm = this;
            ResumeLayout(false);
        }
    }
}
