/*
 * Builds a fixed-size, centred dialog for an exception. It shows the message at the top and the
 * full ToString text in a scrollable read-only box below; that text includes the type, stack trace
 * and inner exceptions. A single OK button closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorbeVex.Common
{
    /// <summary>
    /// The dialog that reports an unhandled exception: its message, and its details (type, stack
    /// trace and inner exceptions) below.
    /// </summary>
    public class ShowException : Form
    {
        public ShowException(Exception exception)
        {
            Text = AppSettings.ApplicationCaption;
            ClientSize = new Size(520, 320);
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;

            // A null exception gives empty texts instead of failing.
            var message = new Label { Dock = DockStyle.Top, Height = 48, Padding = new Padding(8), Text = exception == null ? string.Empty : exception.Message };
            var details = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Text = exception == null ? string.Empty : exception.ToString() };
            var close = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            // The Fill box is added first because docking is laid out from the last-added control
            // back. The Bottom button and the Top label therefore take their edges, and the text
            // box gets the space that remains.
            Controls.Add(details);
            Controls.Add(message);
            Controls.Add(close);
            // Both Enter and Esc press OK, and its DialogResult closes the form when it is shown
            // with ShowDialog.
            AcceptButton = CancelButton = close;
        }
    }
}
