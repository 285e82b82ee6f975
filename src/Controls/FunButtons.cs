/*
 * Builds a flow panel of twelve buttons, one for each entry of Keys, and keeps their enabled state
 * in step with edit mode and the configured menus. Assigning EditFunButton refills the drop-down
 * menus behind Query, Print and Other from their semicolon lists. A click on a menu item is raised
 * as MenuQueryClick, MenuPrintClick or MenuOtherClick with that item's key. Every change to
 * EditFunButton or IsEdit recomputes enabling through ShowButtons. A menu button opens its menu
 * below itself, and every other button reports its key through ButtonClick.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obdalin.Controls
{
    public class FunButtons : FlowLayoutPanel
    {
        /// <summary>
        /// Keys and Texts are parallel arrays: Texts[i] is the caption of the button stored under
        /// Keys[i], so both must keep the same length and order.
        /// </summary>
        static readonly string[] Keys = { "New", "Edit", "Delete", "Save", "Cancel", "First", "Prior", "Next", "Last", "Query", "Print", "Other" };
        static readonly string[] Texts = { "新增", "修改", "删除", "存档", "取消", "首笔", "上笔", "下笔", "末笔", "查询", "打印", "其他" };
        readonly Dictionary<string, Button> _buttons = new Dictionary<string, Button>();
        /// <summary>
        /// The constructor never calls FillMenu, so the three menu strips start empty and their
        /// buttons start disabled until EditFunButton is assigned.
        /// </summary>
        FunbarRange _range = new FunbarRange("", "", "", "", "");
        bool _isEdit;

        public event FunMenusEventHangler MenuQueryClick;
        public event FunMenusEventHangler MenuPrintClick;
        public event FunMenusEventHangler MenuOtherClick;
        internal event Action<string> ButtonClick;

        public FunButtons()
        {
            for (int i = 0; i < Keys.Length; i++)
            {
                // A local declared inside the loop gives each Click lambda its own key instead of
                // sharing the loop index.
                string key = Keys[i];
                Button button = new Button { Text = Texts[i], Width = 60, Height = 28, ContextMenuStrip = new ContextMenuStrip() };
                button.Click += (s, e) => OnButton(key);
                _buttons[key] = button;
                Controls.Add(button);
            }
            ShowButtons();
        }

        public string Caption { get; set; }

        public FunbarRange EditFunButton
        {
            get { return _range; }
            set
            {
                _range = value;
                // The lambda reads MenuQueryClick when the item is clicked, so handlers attached
                // after this assignment still receive the click, with this panel as sender.
                FillMenu("Query", value.QueryMenu, (s, e) => MenuQueryClick?.Invoke(this, e));
                FillMenu("Print", value.PrintMenu, (s, e) => MenuPrintClick?.Invoke(this, e));
                FillMenu("Other", value.OtherMenu, (s, e) => MenuOtherClick?.Invoke(this, e));
                ShowButtons();
            }
        }

        public bool IsEdit
        {
            get { return _isEdit; }
            set
            {
                _isEdit = value;
                ShowButtons();
            }
        }

        void FillMenu(string key, string menu, FunMenusEventHangler click)
        {
            ContextMenuStrip strip = _buttons[key].ContextMenuStrip;
            strip.Items.Clear();
            // Each menu string holds entries separated by ';', each in the form key,text,enabled.
            // For example "A,List,true;B,Print,false" adds an enabled item "List" that raises key
            // A and a disabled item "Print". An entry with fewer than three comma parts, or a
            // third part that is not a bool, throws.
            foreach (string item in menu.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = item.Split(',');
                ToolStripItem menuItem = strip.Items.Add(parts[1]);
                menuItem.Enabled = bool.Parse(parts[2]);
                menuItem.Click += (s, e) => click(this, new FunMenusEventArgs(parts[0]));
            }
        }

        void ShowButtons()
        {
            foreach (KeyValuePair<string, Button> pair in _buttons)
            {
                // Save and Cancel are enabled only while editing, and every other button only
                // while not editing. With _isEdit true, Save gives true == true and is enabled,
                // while New gives false == true and is disabled.
                bool enabled = (pair.Key == "Save" || pair.Key == "Cancel") == _isEdit;
                if (IsMenu(pair.Key))
                    enabled = enabled && pair.Value.ContextMenuStrip.Items.Count > 0;
                pair.Value.Enabled = enabled;
            }
        }

        static bool IsMenu(string key)
        {
            return key == "Query" || key == "Print" || key == "Other";
        }

        void OnButton(string key)
        {
            Button button = _buttons[key];
            if (IsMenu(key))
                button.ContextMenuStrip.Show(button, 0, button.Height);
            else if (ButtonClick != null)
                ButtonClick(key);
        }
    }
}
