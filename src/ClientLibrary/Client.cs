/*
 * Shows a modal pick list built from a query and returns the rows the user chose, and provides the
 * dialog shell (NewForm, AddButton) that PBForms also uses. The returned table always has the
 * query's columns; it holds rows only when the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Obdalin.Framework;

namespace Obdalin.ClientLibrary
{
    public static class Client
    {
        public static ExchTable OpenWin(string titles, string widths, string sql, string orderKey, params object[] values)
        {
            // Wrapping the query as a subquery lets the ordering apply to any select passed in.
            if (!string.IsNullOrWhiteSpace(orderKey))
                sql = "select * from (" + sql + ") t order by " + orderKey;
            ExchTable table = Clientlib.ExecuteQuery(sql, values);
            // Clone copies the schema only, so the result starts empty with the same columns.
            ExchTable result = (ExchTable)table.Clone();
            string[] titleList = (titles ?? "").Split(',');
            string[] widthList = (widths ?? "").Split(',');

            DataGridView grid = new DataGridView();
            using (Form form = NewForm("选择", grid))
            {
                grid.Name = "grid";
                grid.Dock = DockStyle.Fill;
                grid.ReadOnly = true;
                grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                grid.MultiSelect = true;
                grid.RowHeadersVisible = false;
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.AutoGenerateColumns = false;
                int totalWidth = 0;
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.Name = table.Columns[i].ColumnName;
                    column.DataPropertyName = column.Name;
                    // Titles and widths are comma lists matched to columns by position; a blank or
                    // missing title falls back to the column name.
                    column.HeaderText = i < titleList.Length && titleList[i].Trim() != "" ? titleList[i].Trim() : column.Name;
                    int width;
                    // A width is used only when it parses as a positive integer; otherwise the
                    // grid's default width stays and still counts toward the total.
                    if (i < widthList.Length && int.TryParse(widthList[i].Trim(), out width) && width > 0)
                        column.Width = width;
                    totalWidth += column.Width;
                    grid.Columns.Add(column);
                }
                grid.DataSource = table;

                // The dialog width is the column total plus 20, kept between 400 and 900: a total
                // of 250 gives 400, 1200 gives 900.
                form.ClientSize = new Size(Math.Min(900, Math.Max(400, totalWidth + 20)), 400);
                // The button panel flows right to left, so the first button added ends up
                // rightmost.
                Button cancel = AddButton(form, "取消");
                Button ok = AddButton(form, "确定");
                cancel.DialogResult = DialogResult.Cancel;
                ok.DialogResult = DialogResult.OK;
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                // Double-clicking a data row closes the dialog as OK; header clicks have RowIndex
                // -1 and are ignored.
                grid.CellDoubleClick += (s, e) =>
                {
                    if (e.RowIndex >= 0)
                        form.DialogResult = DialogResult.OK;
                };

                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Rows are sorted by grid index so the result keeps grid order, not selection
                    // order; with nothing selected the current row is used.
                    List<DataGridViewRow> rows = grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).ToList();
                    if (rows.Count == 0 && grid.CurrentRow != null)
                        rows.Add(grid.CurrentRow);
                    foreach (DataGridViewRow row in rows)
                        result.ImportRow(((DataRowView)row.DataBoundItem).Row);
                }
            }
            return result;
        }

        internal static Form NewForm(string text, Control body)
        {
            Form form = new Form();
            form.Text = text;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ClientSize = new Size(420, 300);
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Name = "buttons";
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 34;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            // The body is added before the bottom-docked panel, so the panel is docked first and
            // the Fill body takes the space left above it.
            form.Controls.Add(body);
            form.Controls.Add(buttons);
            return form;
        }

        internal static Button AddButton(Form form, string text)
        {
            Button button = new Button();
            button.Text = text;
            // Needs a form built by NewForm, since the button panel is found by its name
            // "buttons".
            form.Controls["buttons"].Controls.Add(button);
            return button;
        }
    }
}
