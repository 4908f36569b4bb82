// Stand-in for the client's outcome dialog (BrariVan.Application.Framework.WinForms): lists what an action
// did to each record (its name, outcome, reason and description).
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace BrariVan.Application.Framework.WinForms
{
    public class ActionOutcomeDialog : BrariVanDialog
    {
        private readonly ListView _list;

        /// <summary>Shows the outcomes (objects with Name, Outcome, Reason and Description) under a caption.</summary>
        public ActionOutcomeDialog(string caption, IList outcomes, string settingsKey, string tableName)
        {
            Text = caption;
            Name = settingsKey;
            ClientSize = new Size(520, 300);
            _list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, Name = "outcomeList" };
            _list.Columns.Add("Name", 150);
            _list.Columns.Add("Outcome", 100);
            _list.Columns.Add("Reason", 100);
            _list.Columns.Add("Description", 160);
            DialogButtonBar buttonBar = new DialogButtonBar { Dock = DockStyle.Bottom, FormDefaultButtons = true };
            buttonBar.CancelButton.Visible = false;
            buttonBar.HelpButton.Visible = false;
            Controls.Add(_list);
            Controls.Add(buttonBar);
            if (outcomes != null)
            {
                foreach (object outcome in outcomes)
                {
                    ListViewItem item = new ListViewItem(Read(outcome, "Name")) { Tag = outcome };
                    item.SubItems.Add(Read(outcome, "Outcome"));
                    item.SubItems.Add(Read(outcome, "Reason"));
                    item.SubItems.Add(Read(outcome, "Description"));
                    _list.Items.Add(item);
                }
            }
        }

        private static string Read(object source, string property)
        {
            System.ComponentModel.PropertyDescriptor descriptor = source == null
                ? null
                : System.ComponentModel.TypeDescriptor.GetProperties(source).Find(property, true);
            object value = descriptor == null ? null : descriptor.GetValue(source);
            return value == null ? string.Empty : value.ToString();
        }
    }
}
