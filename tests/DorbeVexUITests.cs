/*
 * Tests DorbeVex.UI's controls on real WinForms forms: SOSMessageBox, WaitBox, the sortable and
 * editable ListView, and FolderBrowser. Modal dialogs are answered by a WinForms Timer whose Tick
 * runs inside the dialog's message loop on the same thread. The Tick finds the open form, looks at
 * it and presses a button. MessageBoxDriver wraps this for message boxes and finds visible
 * controls at any depth. TestListView exposes the list's column-click and mouse handlers so that
 * clicks can be simulated without a mouse.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorbeVex.UI;
using DorbeVex.UI.Controls;
using Xunit;

namespace Tests
{
    [Collection("WinForms")]
    public class DorbeVexUITests
    {
        /// <summary>
        /// Each case gives the buttons expected left to right, the one to press, the result that
        /// press should return, and the link text, where "" means no link is shown.
        /// </summary>
        [Theory]
        [InlineData(MessageBoxButtons.OK, MessageBoxIcon.Information, "OK", "OK", DialogResult.OK, "")]
        [InlineData(MessageBoxButtons.OKCancel, MessageBoxIcon.Error, "OK Cancel", "Cancel", DialogResult.Cancel, "")]
        [InlineData(MessageBoxButtons.YesNo, MessageBoxIcon.Question, "Yes No", "Yes", DialogResult.Yes, "")]
        [InlineData(MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, "Yes No Cancel", "No", DialogResult.No, "Upgrade your account")]
        [InlineData(MessageBoxButtons.RetryCancel, MessageBoxIcon.None, "Retry Cancel", "Retry", DialogResult.Retry, "")]
        [InlineData(MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Stop, "Abort Retry Ignore", "Ignore", DialogResult.Ignore, "Details")]
        public void MessageBoxShowsWhatIsAskedAndReturnsThePressedButton(MessageBoxButtons buttons, MessageBoxIcon icon, string shown, string press, DialogResult pressed, string link)
        {
            string caption = null, message = null, buttonTexts = null, linkText = null;
            bool hasIcon = false;
            // Show blocks until a button is pressed. The driver's timer fires inside the box's
            // modal loop and records what is on screen before pressing.
            DialogResult result = MessageBoxDriver.Answer(() => SOSMessageBox.Show(null, "The backup has finished.", "SStorage", buttons, icon, link, null), press, box =>
            {
                caption = box.Text;
                message = MessageBoxDriver.Message(box);
                // The buttons are sorted by Left, so the text reads in screen order, whatever
                // order they hold among the box's controls.
                buttonTexts = string.Join(" ", MessageBoxDriver.Visible<Button>(box).OrderBy(b => b.Left).Select(b => b.Text));
                hasIcon = MessageBoxDriver.Visible<PictureBox>(box).Any(p => p.Image != null);
                // Concat gives "" when no link label is visible, which matches the cases without a
                // link.
                linkText = string.Concat(MessageBoxDriver.Visible<LinkLabel>(box).Select(l => l.Text));
            });
            Assert.Equal(pressed, result);
            Assert.Equal(new[] { "SStorage", "The backup has finished.", shown, link }, new[] { caption, message, buttonTexts, linkText });
            Assert.Equal(icon != MessageBoxIcon.None, hasIcon);
        }

        [Fact]
        public void WaitBoxCoversAndDisablesItsParentUntilDisposed()
        {
            using (var form = new Form())
            {
                // A panel that fills the form plays the part of the step that the wait box covers.
                var step = new Panel { Dock = DockStyle.Fill };
                form.Controls.Add(step);
                form.Show();
                WaitBox box = WaitBox.ShowBox("Loading...", step);
                // Child index 0 is the front of the z-order, so the box lies over the step's other
                // controls; meanwhile the step itself is disabled.
                Assert.True(step.Controls.Contains(box) && step.Controls.GetChildIndex(box) == 0 && !step.Enabled);
                // The message label sits three levels down: the box's children, their children,
                // then theirs. Single also asserts that exactly one label is at that depth.
                Assert.Equal("Loading...", box.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).SelectMany(c => c.Controls.Cast<Control>()).OfType<Label>().Single().Text);
                box.Dispose();
                Assert.True(!step.Controls.Contains(box) && step.Enabled);
            }
        }

        [Fact]
        public void ListViewReportsTheSortDirectionOfTheClickedColumn()
        {
            var list = new TestListView();
            var sorts = new List<string>();
            list.SortDirectionChange += (s, e) => sorts.Add(e.Column + " " + e.SortOrder);
            // The first click on a column reports Descending and a second click on it toggles to
            // Ascending. Clicking another column starts again at Descending.
            list.ClickHeader(1);
            list.ClickHeader(1);
            list.ClickHeader(0);
            Assert.Equal(new[] { "1 Descending", "1 Ascending", "0 Descending" }, sorts);
        }

        /// <summary>
        /// A click on a cell reports that cell once; the edit control laid over it hands its text
        /// back on Enter and the cell's own text on Escape.
        /// </summary>
        [Theory]
        [InlineData('\r', "Spreadsheet", false)]
        [InlineData('\u001b', "Document", true)]
        public void ListViewEditsTheClickedSubItem(char key, string text, bool cancel)
        {
            using (var form = new Form { ClientSize = new Size(420, 200) })
            {
                var list = new TestListView { Bounds = new Rectangle(10, 10, 400, 150), View = View.Details };
                list.Columns.Add("Name", 150);
                list.Columns.Add("Size", 100);
                list.Columns.Add("Type", 120);
                list.Items.Add(new ListViewItem(new[] { "report.doc", "12 KB", "Document" }));
                var editor = new TextBox { Visible = false };
                form.Controls.AddRange(new Control[] { editor, list });
                form.Show();
                var clicks = new List<int>();
                SubItemEndEditingEventArgs done = null;
                list.SubItemClicked += (s, e) =>
                {
                    clicks.Add(e.SubItemIndex);
                    list.EditSubItem(e.SubItemIndex, e.ListViewItem, editor, r => done = r);
                };
                // The cell is the third sub-item's bounds in the list's client coordinates; the
                // click lands 10 and 5 pixels inside it.
                Rectangle cell = list.Items[0].SubItems[2].Bounds;
                list.ClickAt(new Point(cell.X + 10, cell.Y + 5));
                // The handler opens the editor on the clicked sub-item, and the list must report
                // it exactly once.
                Assert.Equal(new[] { 2 }, clicks);
                // Both rectangles are compared in screen coordinates, because the editor belongs
                // to the form while the cell is measured inside the list.
                Assert.True(editor.Visible && list.RectangleToScreen(cell).IntersectsWith(editor.RectangleToScreen(editor.ClientRectangle)));
                editor.Text = "Spreadsheet";
                // Enter hands back the typed "Spreadsheet" without cancelling. Escape hands back
                // the cell's own "Document" with Cancel set. Either key hides the editor again.
                ValidatorControlsTests.Type(key.ToString(), editor);
                Assert.Equal(new object[] { text, cancel, false }, new object[] { done.DisplayText, done.Cancel, editor.Visible });
            }
        }

        [Fact]
        public void FolderBrowserReturnsTheChosenFolder()
        {
            // The timer polls every 100 ms until the "Browse For Folder" dialog is open, then
            // stops so it acts only once. The selection and the OK click run through Invoke on the
            // thread that owns the dialog.
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Browse For Folder");
                if (dialog == null) return;
                timer.Stop();
                dialog.Invoke((MethodInvoker)delegate
                {
                    TreeView tree = dialog.Controls.OfType<TreeView>().Single();
                    // Selects the "Personal" node under the first root node; the result is checked
                    // against Environment.SpecialFolder.Personal.
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Personal");
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                });
            };
            timer.Start();
            var browser = new FolderBrowser { Description = "Restore into" };
            Assert.True(browser.ShowDialog());
            timer.Dispose();
            // Both paths go through GetFullPath, so differences in how they are written don't fail
            // the comparison.
            Assert.Equal(Path.GetFullPath(Environment.GetFolderPath(Environment.SpecialFolder.Personal)), Path.GetFullPath(browser.SelectedPath));
        }

        private class TestListView : DorbeVex.UI.Controls.ListView
        {
            public void ClickHeader(int column)
            {
                // Raises the list's column-click handling as a click on that header would.
                OnColumnClick(new ColumnClickEventArgs(column));
            }

            /// <summary>A left click as the list gets it: the button's release, then the click.</summary>
            public void ClickAt(Point point)
            {
                var e = new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0);
                OnMouseUp(e);
                OnMouseClick(e);
            }
        }
    }

    /// <summary>
    /// Answers the SOSMessageBox that an action opens on this thread: looks at it, then presses
    /// the button with the given text.
    /// </summary>
    internal static class MessageBoxDriver
    {
        /// <summary>
        /// The timer checks every 50 ms for a visible SOSMessageBox and stops at the first one it
        /// finds, so it answers only once. It passes the box to look, then clicks the first visible
        /// button whose text is press. The using block disposes the timer once show returns.
        /// </summary>
        public static DialogResult Answer(Func<DialogResult> show, string press, Action<Form> look)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.OfType<SOSMessageBox>().FirstOrDefault(f => f.Visible);
                if (box == null) return;
                timer.Stop();
                look(box);
                Visible<Button>(box).First(b => b.Text == press).PerformClick();
            };
            timer.Start();
            using (timer)
                return show();
        }

        public static string Message(Form box)
        {
            // The message is the one visible label that is not a link and has text; Single throws
            // if there are none or several.
            return Visible<Label>(box).Single(l => !(l is LinkLabel) && l.Text != "").Text;
        }

        /// <summary>
        /// Walks the control tree depth first, yielding each visible control of type T before
        /// searching its children.
        /// </summary>
        public static IEnumerable<T> Visible<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T && c.Visible)
                    yield return (T)c;
                foreach (T child in Visible<T>(c))
                    yield return child;
            }
        }
    }
}
