// Stands in for RibbonStyle.RibbonMenuCheckBox of the RibbonStyle library: a ribbon button that toggles Checked on each click.
using System;
using System.Drawing;

namespace RibbonStyle
{
    public class RibbonMenuCheckBox : RibbonMenuButton
    {
        public Image ImageChecked { get; set; }

        public Image ImageUnchecked { get; set; }

        protected override Image CurrentImage
        {
            get { return (Checked ? ImageChecked : ImageUnchecked) ?? Image; }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = !Checked;
            RedrawCheckedState();
            base.OnClick(e);
        }
    }
}
