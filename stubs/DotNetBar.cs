// Stand-in for DevComponents.DotNetBar (SuperTooltip and ButtonItem), which no registry serves.
// It holds only the types and members that RequirementDialogNet uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eTooltipColor { Default, Yellow, Office2003 }

    public class SuperTooltipInfo
    {
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
        {
            HeaderText = headerText;
            FooterText = footerText;
            BodyText = bodyText;
            Color = color;
        }
        public string HeaderText { get; set; }
        public string BodyText { get; set; }
        public string FooterText { get; set; }
        public eTooltipColor Color { get; set; }
    }

    public class SuperTooltipEventArgs : EventArgs
    {
        public Point Location { get; set; }
    }

    public class MarkupLinkClickEventArgs : EventArgs { }

    public delegate void SuperTooltipEventHandler(object sender, SuperTooltipEventArgs e);
    public delegate void MarkupLinkClickEventHandler(object sender, MarkupLinkClickEventArgs e);

    public class SuperTooltip : Component
    {
        private readonly Dictionary<object, SuperTooltipInfo> mInfos = new Dictionary<object, SuperTooltipInfo>();
        public string LicenseKey { get; set; }
        public int MaximumWidth { get; set; }
        public event SuperTooltipEventHandler BeforeTooltipDisplay;
        public event MarkupLinkClickEventHandler MarkupLinkClick;

        public SuperTooltipInfo GetSuperTooltip(Control control)
        {
            SuperTooltipInfo info;
            return mInfos.TryGetValue(control, out info) ? info : null;
        }
        public void SetSuperTooltip(Control control, SuperTooltipInfo info) { mInfos[control] = info; }
        public void ShowTooltip(Control control) { }
        public void HideTooltip() { }
    }

    public class ButtonItem : Component
    {
        public string Name { get; set; }
    }
}
