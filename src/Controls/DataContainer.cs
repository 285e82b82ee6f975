/*
 * Panel that holds one ExchTable and a current row, with an edit mode (Browse, New or Edit) that
 * gates row changes, and raises events so the form can load, save and delete. The internal Changed
 * event fires on each change of table, row, value or mode; BaseForm and DataGridViews listen to
 * it. When the container is the form's header, inserting, deleting or undoing a new row reloads
 * the selected detail through DetailsFollow.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Obdalin.Framework;

namespace Obdalin.Controls
{
    public class DataContainer : Panel
    {
        ExchTable _table;
        DataRow _row;
        DataRow _previous;

        public event LoadBlockEventHandler LoadBlock;
        public event SaveRowEventHandler SaveRow;
        public event BeforeActionEventHandler BeforeAction;
        public event BeforeDataDeleteEventHandler BeforeDataDelete;
        public event AfterDataDeleteEventHandler AfterDataDelete;
        public event CancelEditEventHandler CancelEdit;
        internal event EventHandler Changed;

        public TagContainerType ContainerType { get; set; }

        public TagEditMode DataEditMode { get; private set; }

        internal DataRow CurrentRow
        {
            get { return _row; }
            set
            {
                // The current row cannot move while editing, and setting the same row raises no
                // Changed.
                if (DataEditMode != TagEditMode.Browse || value == _row)
                    return;
                _row = value;
                OnChanged();
            }
        }

        public ExchTable ExchTable
        {
            get { return _table; }
            set
            {
                _table = value;
                // A new table selects its first row (or none), returns to Browse and forgets the
                // row saved for undo.
                _row = value.Rows.Count > 0 ? value.Rows[0] : null;
                _previous = null;
                DataEditMode = TagEditMode.Browse;
                OnChanged();
            }
        }

        public object this[string column]
        {
            get { return _row == null ? DBNull.Value : _row[column]; }
            set
            {
                // null, or "" for a non-string column, is stored as DBNull: "" into an integer
                // column becomes null instead of a conversion error. A current row must exist.
                bool blank = value == null || value is string && (string)value == "" && _table.Columns[column].DataType != typeof(string);
                _row[column] = blank ? DBNull.Value : value;
                OnChanged();
            }
        }

        public void DBMove(TagDBMoveMethod loadMethod)
        {
            BaseForm form = FindForm() as BaseForm;
            // CurrentKey on a container that is not the header reloads every non-header container,
            // itself included; any other method, the header itself, or a form that is not a
            // BaseForm raises only this container's LoadBlock.
            if (form == null || form.SelectDataConH == this || loadMethod != TagDBMoveMethod.CurrentKey)
                OnLoadBlock(loadMethod);
            else
                foreach (DataContainer detail in form.Containers().Where(c => c != form.SelectDataConH))
                    detail.OnLoadBlock(loadMethod);
        }

        public void ReLoad()
        {
            OnLoadBlock(TagDBMoveMethod.CurrentKey);
        }

        public string[] ValueList()
        {
            // The first column of the current row as text, or an empty array without a row.
            return _row == null ? new string[0] : new[] { _row[0].ToString() };
        }

        public ExchTable PackRow()
        {
            // A pending row edit is committed first so the copy holds the typed values; ImportRow
            // keeps the row's RowState.
            EndRowEdit();
            ExchTable table = (ExchTable)_table.Clone();
            table.ImportRow(_row);
            return table;
        }

        public void PreInsert()
        {
            DataRow row = _table.NewRow();
            // A guid is generated only when the table has a guid column.
            if (_table.Columns.Contains("guid"))
                row["guid"] = Guid.NewGuid().ToString();
            _table.Rows.Add(row);
            // The row shown before the insert is kept so an undo can return to it.
            _previous = _row;
            _row = row;
            DataEditMode = TagEditMode.New;
            // BeforeAction is raised after the mode is set, so handlers see New.
            BeforeAction?.Invoke(this, new BeforeActionEventArgs());
            OnChanged();
            DetailsFollow();
        }

        public void DataEdit()
        {
            if (_row == null)
                return;
            DataEditMode = TagEditMode.Edit;
            BeforeAction?.Invoke(this, new BeforeActionEventArgs());
            OnChanged();
        }

        public void DataSave(ExchTable table)
        {
            // Copies back values from the first row of the returned table, such as a generated key
            // or display columns, but only columns this table also has.
            foreach (DataColumn column in table.Columns)
                if (_table.Columns.Contains(column.ColumnName))
                    _row[column.ColumnName] = table.Rows[0][column];
            DataSave();
        }

        public void DataSave()
        {
            EndRowEdit();
            // AcceptChanges marks the row Unchanged, so a later save of it is no longer an insert.
            _row.AcceptChanges();
            DataEditMode = TagEditMode.Browse;
            OnChanged();
        }

        public void DataUndo()
        {
            TagEditMode mode = DataEditMode;
            if (mode == TagEditMode.Browse)
                return;
            EndRowEdit();
            // An undone new row is removed; an edited row instead gets RejectChanges, which
            // restores its last accepted values.
            if (mode == TagEditMode.New)
            {
                _table.Rows.Remove(_row);
                // After removing the new row, the previous row is shown if it is still in this
                // table, else the last row, else none.
                _row = _previous != null && _previous.Table == _table && _previous.RowState != DataRowState.Detached ? _previous :
                    _table.Rows.Count > 0 ? _table.Rows[_table.Rows.Count - 1] : null;
            }
            else
                _row.RejectChanges();
            DataEditMode = TagEditMode.Browse;
            OnChanged();
            if (mode == TagEditMode.New)
                DetailsFollow();
        }

        public void DataDelete()
        {
            if (_row == null || DataEditMode != TagEditMode.Browse)
                return;
            BeforeDataDeleteEventArgs e = new BeforeDataDeleteEventArgs();
            BeforeDataDelete?.Invoke(this, e);
            // A BeforeDataDelete handler cancels by setting CalcelDelete.
            if (e.CalcelDelete)
                return;
            int index = _table.Rows.IndexOf(_row);
            _table.Rows.Remove(_row);
            // The row now at the same index is selected, or the last one if the last was removed:
            // deleting index 2 of 3 rows selects index 1.
            _row = _table.Rows.Count > 0 ? _table.Rows[Math.Min(index, _table.Rows.Count - 1)] : null;
            OnChanged();
            AfterDataDelete?.Invoke(this, new AfterDataDeleteEventArgs());
            DetailsFollow();
        }

        internal void OnSaveRow()
        {
            // SaveRow is raised only if every grid inside commits its cell edit; All stops at the
            // first that cannot.
            if (Controls.OfType<DataGridView>().All(grid => grid.EndEdit()))
                SaveRow?.Invoke(this, new SaveRowEventArgs());
        }

        internal void OnCancelEdit()
        {
            // CancelEdit is raised before the undo, so handlers still see the edited values.
            CancelEdit?.Invoke(this, new CancelEditEventArgs());
            DataUndo();
        }

        void OnLoadBlock(TagDBMoveMethod loadMethod)
        {
            LoadBlock?.Invoke(this, new LoadBlockEventArgs(loadMethod));
        }

        void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        void EndRowEdit()
        {
            // EndEdit runs only while a proposed version exists, meaning a row edit is pending.
            if (_row != null && _row.HasVersion(DataRowVersion.Proposed))
                _row.EndEdit();
        }

        void DetailsFollow()
        {
            BaseForm form = FindForm() as BaseForm;
            if (form != null && form.SelectDataConH == this && form.SelectDataConD != null)
                form.SelectDataConD.DBMove(TagDBMoveMethod.CurrentKey);
        }
    }
}
