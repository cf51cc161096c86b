// The DorbeVex.UI controls that no program of the repo uses, on one form.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DorbeVex.UI;
using DorbeVex.UI.ValidatorControls;
using DorbeVex.UI.ValidatorControls.ConcreteConditions;
using ListView = DorbeVex.UI.Controls.ListView;

/// <summary>
/// Builds one form with the controls wired together: required-field labels, a text box and a combo
/// box checked by login and e-mail conditions, a sortable, editable list and a folder browser
/// button; on close it prints the list rows and the login's state.
/// </summary>
class UIExample
{
    static void Main()
    {
        var form = new Form { Text = "DorbeVex.UI example", ClientSize = new Size(440, 330) };
        var loginLabel = new RequiredFieldLabelControl { Text = "Login", Bounds = new Rectangle(10, 12, 80, 18) };
        var login = new ValidatedTextBoxWithErrorLabel { Location = new Point(100, 10) };
        login.TextBox.ValidatingName = "Login";
        login.TextBox.ValidatingCondition = new LoginValidateCondition();
        var emailLabel = new RequiredFieldLabelControl { Text = "E-mail", Bounds = new Rectangle(10, 57, 80, 18) };
        var email = new ValidatedComboBoxWithErrorLabel { Location = new Point(100, 55) };
        email.ComboBox.ValidatingName = "E-mail";
        email.ComboBox.ValidatingCondition = new EmailValidateCondition();
        email.Items.Add("support@example.com");
        // A click on a column header sorts by it; a click on a cell edits the cell in place.
        var list = new ListView { Bounds = new Rectangle(10, 105, 420, 180), View = View.Details, FullRowSelect = true };
        list.Columns.Add("Folder", 300);
        list.Columns.Add("Note", 110);
        var editor = new TextBox { Visible = false };
        // Each header click installs a new ByColumn for the clicked column and the direction the
        // event reports.
        list.SortDirectionChange += (s, e) => list.ListViewItemSorter = new ByColumn(e.Column, e.SortOrder);
        // The hidden editor is the text box added to the form; the callback writes DisplayText
        // back only when the edit was not cancelled.
        list.SubItemClicked += (s, e) => list.EditSubItem(e.SubItemIndex, e.ListViewItem, editor, r =>
        {
            if (!r.Cancel) r.ListViewItem.SubItems[r.SubItemIndex].Text = r.DisplayText;
        });
        var add = new Button { Text = "Add folder...", Bounds = new Rectangle(10, 295, 120, 25) };
        add.Click += delegate
        {
            var browser = new FolderBrowser { Description = "Choose a folder to back up" };
            // A chosen folder becomes a new row with its path and an empty Note.
            if (browser.ShowDialog())
                list.Items.Add(new ListViewItem(new[] { browser.SelectedPath, "" }));
        };
        form.Controls.AddRange(new Control[] { editor, loginLabel, login, emailLabel, email, list, add });
        form.FormClosed += delegate
        {
            foreach (ListViewItem item in list.Items)
                Console.WriteLine(item.Text + " | " + item.SubItems[1].Text);
            // A valid login prints "valid"; otherwise the error label's text is printed.
            Console.WriteLine("Login: " + (login.IsValid ? "valid" : login.ErrorLabel.Text));
        };
        Application.Run(form);
    }

    class ByColumn : IComparer
    {
        readonly int column, sign;
        /// <summary>
        /// sign is 1 for Ascending and -1 for any other order, so "a" against "b" gives -1
        /// ascending and 1 descending.
        /// </summary>
        public ByColumn(int column, SortOrder order) { this.column = column; sign = order == SortOrder.Ascending ? 1 : -1; }
        public int Compare(object x, object y)
        {
            return sign * string.Compare(((ListViewItem)x).SubItems[column].Text, ((ListViewItem)y).SubItems[column].Text);
        }
    }
}
