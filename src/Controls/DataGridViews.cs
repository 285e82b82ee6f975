/*
 * DataGridView that binds to its parent DataContainer and keeps the current row in step both ways,
 * with cells editable only while the container edits and only on the container's current row.
 * Column captions and picker settings come from sysgridcol and are kept as one InputTextBox per
 * column. Typed values go through InputTextBox.PutValue and picks through SelectWin, both
 * reporting through CheckOut.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Obdalin.ClientLibrary;
using Obdalin.Framework;

namespace Obdalin.Controls
{
    public class DataGridViews : DataGridView
    {
        /// <summary>
        /// One InputTextBox per column name, built once and reused.
        /// </summary>
        readonly Dictionary<string, InputTextBox> _boxes = new Dictionary<string, InputTextBox>();
        DataContainer _container;
        ExchTable _settings;
        /// <summary>
        /// Set while the container drives the grid, so the grid does not push the row back into the
        /// container.
        /// </summary>
        bool _syncing;

        public event dgCheckOutEventHandler CheckOut;
        public event dgWinBeforeSelectEventHandler WinBeforeSelect;

        public DataGridViews(IContainer container)
        {
            // Adding itself to the components container ties the grid's disposal to the form's.
            container.Add(this);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            _container = Parent as DataContainer;
            if (_container != null)
                _container.Changed += Container_Changed;
        }

        void Container_Changed(object sender, EventArgs e)
        {
            _syncing = true;
            // Rebinding happens only when the table object changes.
            if (DataSource != _container.ExchTable)
                DataSource = _container.ExchTable;
            // The grid is read-only whenever the container browses.
            ReadOnly = _container.DataEditMode == TagEditMode.Browse;
            DataGridViewRow row = Rows.Cast<DataGridViewRow>().FirstOrDefault(r => RowOf(r) == _container.CurrentRow);
            DataGridViewColumn first = Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
            // The cell moves only when the grid is not already on the container's row, using the
            // first visible column, since a hidden cell cannot become current.
            if (row != null && first != null && (CurrentCell == null || CurrentCell.RowIndex != row.Index))
                CurrentCell = row.Cells[first.Index];
            _syncing = false;
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            // Settings are read once, when the first column is added, by the container's table
            // name, so the container and its ExchTable must exist before columns are generated.
            if (_settings == null)
                _settings = Clientlib.ExecuteQuery("select * from sysgridcol where table_name = @p0", _container.ExchTable.TableName);
            InputTextBox box = Box(e.Column.DataPropertyName);
            e.Column.Tag = box;
            e.Column.HeaderText = box.DataCaption;
            // The guid column is hidden and date columns show as yyyy/MM/dd.
            e.Column.Visible = e.Column.DataPropertyName != "guid";
            if (e.Column.ValueType == typeof(DateTime))
                e.Column.DefaultCellStyle.Format = "yyyy/MM/dd";
        }

        InputTextBox Box(string column)
        {
            InputTextBox box;
            if (_boxes.TryGetValue(column, out box))
                return box;
            // Without a matching sysgridcol row the box keeps its defaults, with the column name
            // as caption.
            DataRow setting = _settings.Rows.Cast<DataRow>().FirstOrDefault(r => r["column_name"].ToString() == column);
            box = new InputTextBox { Owner = _container, DataColumnName = column, DataCaption = column };
            if (setting != null)
            {
                box.DataCaption = setting["caption"].ToString();
                // Any non-null select_source turns the picker on; null turns it off.
                box.SelectMode = setting["select_source"] == DBNull.Value ? TagSelectMode.None : TagSelectMode.Select;
                box.WinSelectSource = setting["select_source"].ToString();
                box.WinSelectVal = setting["select_val"].ToString();
                box.WinTitle = setting["win_title"].ToString();
                box.WinColumnWidth = setting["win_width"].ToString();
                box.WinOrderKey = setting["order_key"].ToString();
            }
            _boxes[column] = box;
            return box;
        }

        static DataRow RowOf(DataGridViewRow row)
        {
            return ((DataRowView)row.DataBoundItem).Row;
        }

        Action<CheckOutEventArgs> RaiseCheckOut(InputTextBox box)
        {
            // The box is passed as sender, so CheckOut handlers can tell which column changed.
            return e => CheckOut?.Invoke(box, e);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            // A user move updates the container's row; while the container edits it ignores this,
            // so its row stays on the edited one.
            if (!_syncing && CurrentRow != null && _container != null)
                _container.CurrentRow = RowOf(CurrentRow);
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            // Editing starts only on the container's current row, so with the grid read-only in
            // Browse only the row being inserted or edited can change.
            e.Cancel = RowOf(Rows[e.RowIndex]) != _container.CurrentRow;
            base.OnCellBeginEdit(e);
        }

        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            base.OnCellValidating(e);
            DataGridViewCell cell = this[e.ColumnIndex, e.RowIndex];
            // Only text changed in edit mode is checked.
            if (!IsCurrentCellInEditMode || Equals(e.FormattedValue, cell.FormattedValue))
                return;
            InputTextBox box = (InputTextBox)Columns[e.ColumnIndex].Tag;
            // When PutValue rejects the value, validation is cancelled so focus stays in the cell,
            // and the text reverts to the old value.
            if (!box.PutValue(e.FormattedValue, RaiseCheckOut(box)))
            {
                e.Cancel = true;
                EditingControl.Text = cell.FormattedValue.ToString();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // F2 opens the picker; for columns without one, or while browsing, F2 keeps its
            // default handling.
            if (e.KeyCode == Keys.F2 && CurrentCell != null && OpenSelect(CurrentCell.ColumnIndex))
                e.Handled = true;
            else
                base.OnKeyDown(e);
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                OpenSelect(e.ColumnIndex);
        }

        // The picker of a column: WinBeforeSelect, the selection window, then CheckOut.
        bool OpenSelect(int columnIndex)
        {
            InputTextBox box = (InputTextBox)Columns[columnIndex].Tag;
            if (box.SelectMode != TagSelectMode.Select || _container.DataEditMode == TagEditMode.Browse)
                return false;
            // Commits the cell being typed in before the picker writes values.
            EndEdit();
            WinBeforeSelect?.Invoke(box, new WinBeforeSelectEventArgs());
            box.SelectWin(RaiseCheckOut(box));
            return true;
        }
    }
}
