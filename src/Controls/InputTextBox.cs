/*
 * Composite field that binds a caption, an edit box, an optional read-only display box and an
 * optional pick button to one column of a DataContainer. It finds that container through Owner or
 * by climbing its parents, and refreshes on the container's Changed event. It turns read-only in
 * Browse mode or when DataKeyInType is ReadOnly. Typed text is written back when the box
 * validates, and picked rows come from Client.OpenWin. Both paths raise CheckOut, and if the
 * handler vetoes the value the column's previous value is put back.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Obdalin.ClientLibrary;
using Obdalin.Framework;

namespace Obdalin.Controls
{
    public class InputTextBox : UserControl
    {
        readonly Label _caption = new Label { Dock = DockStyle.Left, Width = 60, TextAlign = ContentAlignment.MiddleRight };
        readonly TextBox _text = new TextBox { Dock = DockStyle.Fill };
        readonly Button _select = new Button { Dock = DockStyle.Right, Width = 22, Text = "…", Visible = false };
        readonly TextBox _display = new TextBox { Dock = DockStyle.Right, ReadOnly = true, TabStop = false, Visible = false };
        TagSelectMode _selectMode;
        string _displayColumnName = "";
        /// <summary>
        /// Row last picked in the selection window. Typed input clears it, so WinValue stops
        /// reporting an old pick.
        /// </summary>
        DataRow _winRow;
        /// <summary>
        /// Text last written by ShowValue. Text_Validating compares against it so that an unchanged
        /// box writes nothing back.
        /// </summary>
        string _shown;

        public event CheckOutEventHandler CheckOut;

        public InputTextBox()
        {
            // Controls added later are docked first. So _caption takes the left edge, _select then
            // _display take the right edge with the display box left of the button, and _text
            // fills the middle.
            Controls.AddRange(new Control[] { _text, _display, _select, _caption });
            _text.Validating += Text_Validating;
            _select.Click += Select_Click;
            DataColumnName = "";
            // Starts empty so SelectWin uses the single-column path until a column list is set.
            WinSelectVal = "";
        }

        internal DataContainer Owner { get; set; }

        public string DataCaption
        {
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }

        public string DataText
        {
            get { return _text.Text; }
            set { _text.Text = value; }
        }

        public string DataColumnName { get; set; }

        public string DisplayColumnName
        {
            get { return _displayColumnName; }
            set
            {
                _displayColumnName = value ?? "";
                // The display box is shown only once a display column has been named.
                _display.Visible = _displayColumnName != "";
            }
        }

        public TagSelectMode SelectMode
        {
            get { return _selectMode; }
            set
            {
                _selectMode = value;
                _select.Visible = value == TagSelectMode.Select;
            }
        }

        public TagDataType DataType { get; set; }

        public TagKeyInType DataKeyInType { get; set; }

        public bool DataAllowBlank { get; set; }

        public string Expression { get; set; }

        public NumberFormatInfo FormatInt { get; set; }

        public NumberFormatInfo FormatNumber { get; set; }

        public string FormatValue { get; set; }

        public string WinTitle { get; set; }

        public string WinColumnWidth { get; set; }

        public string WinSelectSource { get; set; }

        public string WinSelectVal { get; set; }

        public string WinOrderKey { get; set; }

        public object WinValue(string column)
        {
            // Returns an empty string, not null, when nothing was picked or the picked row has no
            // such column.
            return _winRow != null && _winRow.Table.Columns.Contains(column) ? _winRow[column] : "";
        }

        DataContainer FindContainer()
        {
            Control parent = Parent;
            // When Owner is set the loop never runs and Owner is returned. Otherwise it climbs
            // until it reaches a DataContainer or the top, and casting a null parent gives null.
            while (Owner == null && parent != null && !(parent is DataContainer))
                parent = parent.Parent;
            return Owner ?? (DataContainer)parent;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            DataContainer container = FindContainer();
            if (container != null)
                container.Changed += (s, a) => ShowValue();
        }

        protected override void OnResize(EventArgs e)
        {
            // The display box takes half the width left after the caption and, in Select mode, the
            // pick button. For example, Width 300 in Select mode gives (300 - 60 - 22) / 2 = 109.
            _display.Width = (Width - _caption.Width - (_selectMode == TagSelectMode.Select ? _select.Width : 0)) / 2;
            base.OnResize(e);
        }

        void ShowValue()
        {
            DataContainer container = FindContainer();
            object value = container[DataColumnName];
            // A Date field shows yyyy/MM/dd only when the stored value really is a DateTime.
            // Anything else, including DBNull, goes through ToString.
            _text.Text = _shown = DataType == TagDataType.Date && value is DateTime ? ((DateTime)value).ToString("yyyy/MM/dd") : value.ToString();
            if (_displayColumnName != "")
                _display.Text = container[_displayColumnName].ToString();
            // Editing is allowed only outside Browse mode and when key-in is not ReadOnly, and the
            // pick button follows the same rule.
            bool editable = container.DataEditMode != TagEditMode.Browse && DataKeyInType != TagKeyInType.ReadOnly;
            _text.ReadOnly = !editable;
            _select.Enabled = editable;
        }

        void Text_Validating(object sender, CancelEventArgs e)
        {
            // Read-only boxes and text equal to what was last shown are skipped, so focus can
            // leave without raising CheckOut.
            if (_text.ReadOnly || _text.Text == _shown)
                return;
            _winRow = null;
            // Setting Cancel keeps focus in the box while the value is refused.
            e.Cancel = !PutValue(_text.Text, RaiseCheckOut);
        }

        void Select_Click(object sender, EventArgs e)
        {
            SelectWin(RaiseCheckOut);
        }

        void RaiseCheckOut(CheckOutEventArgs e)
        {
            CheckOut?.Invoke(this, e);
        }

        // A value the column cannot take, or one that the handler refuses, gives the old value back.
        internal bool PutValue(object value, Action<CheckOutEventArgs> raise)
        {
            DataContainer container = FindContainer();
            object old = container[DataColumnName];
            try
            {
                // An ArgumentException from the container's setter is treated as a value the
                // column cannot take.
                container[DataColumnName] = value;
            }
            catch (ArgumentException)
            {
                container[DataColumnName] = old;
                return false;
            }
            return CheckOutValue(old, raise);
        }

        bool CheckOutValue(object old, Action<CheckOutEventArgs> raise)
        {
            DataContainer container = FindContainer();
            // The handler sees the value as already stored in the column, not the raw text.
            CheckOutEventArgs e = new CheckOutEventArgs(container[DataColumnName]);
            raise(e);
            if (!e.VailDataOK)
                container[DataColumnName] = old;
            return e.VailDataOK;
        }

        // The selection window, then CheckOut on what was picked.
        internal void SelectWin(Action<CheckOutEventArgs> raise)
        {
            DataContainer container = FindContainer();
            object old = container[DataColumnName];
            // Enum fields ignore WinTitle, WinColumnWidth and WinSelectSource. They use a fixed
            // title, widths and sysenum query, and pass WinOrderKey as the last argument.
            ExchTable chosen = DataType == TagDataType.Enum
                ? Client.OpenWin("代号,名称", "60,100", "select enum_value,enum_text from sysenum where enum_key = @p0", "enum_value", WinOrderKey)
                : Client.OpenWin(WinTitle, WinColumnWidth, WinSelectSource, WinOrderKey);
            // If nothing is chosen, the column and _winRow stay as they were and no CheckOut is
            // raised.
            if (chosen.Count == 0)
                return;
            // Only the first returned row is used.
            _winRow = chosen.Rows[0];
            if (WinSelectVal != "")
                foreach (string column in WinSelectVal.Split(','))
                    container[column] = _winRow[column];
            else
            {
                // Without a column list, the picked row's first column goes to the bound column
                // and its second to the display column.
                container[DataColumnName] = _winRow[0];
                if (_displayColumnName != "")
                    container[_displayColumnName] = _winRow[1];
            }
            // The result is not used. A veto restores only the bound column, so columns copied
            // from WinSelectVal and the display column keep the picked values.
            CheckOutValue(old, raise);
        }
    }
}
