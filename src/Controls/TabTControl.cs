/*
 * Tab control that, on each tab switch, points the owning BaseForm's SelectDataConD at the first
 * DataContainer among the new tab's direct children, or at null if there is none.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Obdalin.Controls
{
    public class TabTControl : TabControl
    {
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            BaseForm form = FindForm() as BaseForm;
            if (form != null && SelectedTab != null)
                form.SelectDataConD = SelectedTab.Controls.OfType<DataContainer>().FirstOrDefault();
            base.OnSelectedIndexChanged(e);
        }
    }
}
