/*
 * Drives a PQ00A form from tests the way a user would, by clicking buttons, typing into boxes and
 * editing grid cells. A 100 ms timer runs the whole time and handles any modal dialog that opens:
 * message boxes are recorded and closed, and other dialogs get the next queued answer or are
 * closed. Each action ends with Application.DoEvents so the form handles the events it caused
 * before the test reads its state. Reset and Scalar go to the database through Clientlib. The
 * assembly attribute runs tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Obdalin.ClientLibrary;
using Obdalin.Controls;
using Obdalin.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PQ00.Tests
{
    // PQ00A worked through its controls as a user works it.
    // Message boxes are closed and kept in Messages; other dialogs get the next of Answers, or are closed.
    class Screen : IDisposable
    {
        public readonly PQ00A Form;
        public readonly List<string> Messages = new List<string>();
        public readonly Queue<Action<Form>> Answers = new Queue<Action<Form>>();
        /// <summary>
        /// A Forms timer ticks on the UI thread only while messages are pumped, such as inside a
        /// modal dialog's loop or a DoEvents call.
        /// </summary>
        readonly Timer _timer = new Timer { Interval = 100 };

        public Screen(string guid = null)
        {
            // The timer starts before the form is built, so dialogs shown by the constructor or by
            // Show are answered too.
            _timer.Tick += (s, e) => AnswerDialog();
            _timer.Start();
            Form = guid == null ? new PQ00A() : new PQ00A(guid);
            Form.Show();
            Application.DoEvents();
        }

        // Loads the sample database afresh.
        public static void Reset()
        {
            string db = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the base directory until a folder has a "db" child, and fails if no
            // ancestor has one.
            while (!Directory.Exists(Path.Combine(db, "db")))
                db = Path.GetDirectoryName(db);
            db = Path.Combine(db, "db");
            // Schema and sample text are joined and run as one batch, schema first.
            Clientlib.ExecuteNonQuery(File.ReadAllText(Path.Combine(db, "schema.sql")) + File.ReadAllText(Path.Combine(db, "sample.sql")));
        }

        void AnswerDialog()
        {
            // Takes the most recently opened visible modal form other than the main one.
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != Form && f.Visible && f.Modal);
            if (dialog == null)
                return;
            // A dialog with a non-public msgbox_text field is treated as a message box, and that
            // field holds its text.
            FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
            {
                Messages.Add((string)text.GetValue(dialog));
                dialog.Close();
            }
            else if (Answers.Count > 0)
                Answers.Dequeue()(dialog);
            else
                dialog.Close();
        }

        public T Get<T>(string name) where T : Control
        {
            // Searches nested controls as well, and throws if no control has the name.
            return (T)Form.Controls.Find(name, true)[0];
        }

        public static Button Button(Control parent, string text)
        {
            return BaseForm.Descendants(parent).OfType<Button>().First(b => b.Text == text);
        }

        public void Press(string text)
        {
            Button(Form, text).PerformClick();
            Application.DoEvents();
        }

        public void Menu(string button, string item)
        {
            // Clicks the item with the matching text in the button's context menu.
            Button(Form, button).ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == item).PerformClick();
            Application.DoEvents();
        }

        // Chooses the rows of the selection window whose first cells, joined by ',', are one of keys, then 确定.
        public static Action<Form> Choose(params string[] keys)
        {
            return dialog =>
            {
                DataGridView grid = (DataGridView)dialog.Controls.Find("grid", true)[0];
                grid.ClearSelection();
                foreach (DataGridViewRow row in grid.Rows)
                    row.Selected = keys.Any(k => k == string.Join(",", row.Cells.Cast<DataGridViewCell>().Take(k.Split(',').Length).Select(c => c.Value)));
                Button(dialog, "确定").PerformClick();
            };
        }

        public string Text(string box)
        {
            return Get<InputTextBox>(box).DataText;
        }

        // Types into a header box, then leaves it for 检验单号.
        public void Type(string box, string text)
        {
            TextBox input = Get<InputTextBox>(box).Controls.OfType<TextBox>().First();
            input.Focus();
            input.Text = text;
            // Focusing 检验单号 makes the typed box lose focus, so its leave handling runs.
            Get<InputTextBox>("txbCk_no").Controls.OfType<TextBox>().First().Focus();
            Application.DoEvents();
        }

        public void Pick(string box)
        {
            Button(Get<InputTextBox>(box), "…").PerformClick();
            Application.DoEvents();
        }

        // Shows the tab of the grid and enters it.
        public DataGridView Grid(string name)
        {
            DataGridView grid = Get<DataGridView>(name);
            // Assumes the grid's grandparent is its TabPage.
            Get<TabControl>("tabTControl1").SelectedTab = (TabPage)grid.Parent.Parent;
            grid.Focus();
            Application.DoEvents();
            return grid;
        }

        public static bool EditCell(DataGridView grid, string column, string text)
        {
            grid.CurrentCell = grid.CurrentRow.Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            // Returns false when the edit cannot be committed.
            bool ended = grid.EndEdit();
            Application.DoEvents();
            return ended;
        }

        // F2 on the column of the current row.
        public static void PickCell(DataGridView grid, string column)
        {
            grid.CurrentCell = grid.CurrentRow.Cells[column];
            // Calls the protected OnKeyDown through reflection, as if F2 had been pressed.
            typeof(DataGridViews).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.F2) });
            Application.DoEvents();
        }

        public static object Scalar(string sql, params object[] values)
        {
            return Clientlib.ExecuteScalar(sql, values);
        }

        public void Dispose()
        {
            // Disposing the timer first means no tick can reach the disposed form.
            _timer.Dispose();
            Form.Dispose();
        }
    }
}
