/*
 * Form base that routes a FunButtons toolbar to whichever DataContainer is active. On load it
 * wires every DataContainer in the control tree: entering one makes it active only while the
 * current active one is browsing, so an edit in progress keeps the toolbar. Every container change
 * refreshes the toolbar's edit state, and navigation keys always go to the header container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obdalin.Framework;

namespace Obdalin.Controls
{
    public class BaseForm : Form
    {
        DataContainer _active;
        FunButtons _funButtons;
        DataContainer _selectDataConD;

        public DataContainer SelectDataConH { get; set; }

        // The toolbar follows the shown tab when it works on a detail that is not editing.
        public DataContainer SelectDataConD
        {
            get { return _selectDataConD; }
            set
            {
                // The switch happens only when the active container was the previous detail and is
                // browsing; an active header or an editing detail keeps the toolbar.
                if (_active != null && _active == _selectDataConD && _active.DataEditMode == TagEditMode.Browse)
                    _active = value;
                _selectDataConD = value;
            }
        }

        internal IEnumerable<DataContainer> Containers()
        {
            return Descendants(this).OfType<DataContainer>();
        }

        /// <summary>
        /// Depth-first walk of all nested controls, each parent before its children.
        /// </summary>
        internal static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control descendant in Descendants(child))
                    yield return descendant;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            foreach (DataContainer container in Containers())
            {
                DataContainer entered = container;
                container.Enter += (s, a) => SetActive(entered);
                container.Changed += (s, a) => ShowEdit();
            }
            // Only the first FunButtons found in the tree is wired.
            _funButtons = Descendants(this).OfType<FunButtons>().FirstOrDefault();
            if (_funButtons != null)
                _funButtons.ButtonClick += OnFunButton;
            // The header starts active, so SelectDataConH must be set before the form loads.
            _active = SelectDataConH;
            base.OnLoad(e);
        }

        void SetActive(DataContainer container)
        {
            // While the active container is in New or Edit it stays active, whichever container
            // was entered.
            if (_active == null || _active.DataEditMode == TagEditMode.Browse)
                _active = container;
            ShowEdit();
        }

        void ShowEdit()
        {
            // IsEdit is true while the active container is in New or Edit.
            if (_funButtons != null)
                _funButtons.IsEdit = _active != null && _active.DataEditMode != TagEditMode.Browse;
        }

        void OnFunButton(string key)
        {
            switch (key)
            {
                case "New":
                    _active.PreInsert();
                    break;
                case "Edit":
                    _active.DataEdit();
                    break;
                case "Delete":
                    _active.DataDelete();
                    break;
                case "Save":
                    _active.OnSaveRow();
                    break;
                case "Cancel":
                    _active.OnCancelEdit();
                    break;
                default:
                    // Any other key must be a TagDBMoveMethod member name and is sent to the
                    // header container, not to the active one.
                    SelectDataConH.DBMove((TagDBMoveMethod)Enum.Parse(typeof(TagDBMoveMethod), key));
                    break;
            }
        }
    }
}
