// Stand-in for DevComponents.DotNetBar (SuperTooltip and ButtonItem), which no registry serves.
// It holds only the types and members that RequirementDialogNet uses, built on System.Windows.Forms.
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
        /// <summary>
        /// bodyImage and footerImage are dropped in this stub, so no tooltip shows an image, unlike
        /// DotNetBar, whose SuperTooltipInfo keeps them as its BodyImage and FooterImage
        /// properties.
        /// </summary>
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

    /// <summary>
    /// Keeps one SuperTooltipInfo per control. ShowTooltip raises BeforeTooltipDisplay, whose
    /// handler may move Location, then shows the info's header, body and footer in a borderless
    /// window one pixel right of and below it, so the point under the pointer stays on the control;
    /// a click on the footer raises MarkupLinkClick. The pointer leaving the control
    /// for anywhere but the window, or the window for anywhere but the control, hides it.
    /// </summary>
    public class SuperTooltip : Component
    {
        private readonly Dictionary<Control, SuperTooltipInfo> mInfos = new Dictionary<Control, SuperTooltipInfo>();
        private TooltipWindow mWindow;
        private Control mShownOn;

        public string LicenseKey { get; set; }
        public int MaximumWidth { get; set; }
        public event SuperTooltipEventHandler BeforeTooltipDisplay;
        public event MarkupLinkClickEventHandler MarkupLinkClick;

        public SuperTooltipInfo GetSuperTooltip(Control control)
        {
            SuperTooltipInfo info;
            return mInfos.TryGetValue(control, out info) ? info : null;
        }

        public void SetSuperTooltip(Control control, SuperTooltipInfo info)
        {
            if (!mInfos.ContainsKey(control)) control.MouseLeave += PointerLeft;
            mInfos[control] = info;
        }

        public void ShowTooltip(Control control)
        {
            SuperTooltipInfo info = GetSuperTooltip(control);
            if (info == null) return;
            SuperTooltipEventArgs e = new SuperTooltipEventArgs();
            e.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y + 20);
            if (BeforeTooltipDisplay != null) BeforeTooltipDisplay(this, e);
            if (mWindow == null || mWindow.IsDisposed) mWindow = new TooltipWindow(this);
            mShownOn = control;
            mWindow.ShowInfo(info, e.Location, MaximumWidth > 0 ? MaximumWidth : 400);
        }

        public void HideTooltip()
        {
            if (mWindow != null && !mWindow.IsDisposed) mWindow.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && mWindow != null) mWindow.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>The pointer left the control the tooltip is shown on, or the tooltip window or a label in it.</summary>
        private void PointerLeft(object sender, EventArgs e)
        {
            Point p = Control.MousePosition;
            if (mShownOn == null || mWindow.Bounds.Contains(p)) return;
            if (sender == mShownOn || !mShownOn.RectangleToScreen(mShownOn.ClientRectangle).Contains(p)) HideTooltip();
        }

        private void OnFooterClick()
        {
            if (MarkupLinkClick != null) MarkupLinkClick(this, new MarkupLinkClickEventArgs());
        }

        private sealed class TooltipWindow : Form
        {
            private readonly Label mHeader = new Label();
            private readonly Label mBody = new Label();
            private readonly Label mFooter = new Label();

            public TooltipWindow(SuperTooltip owner)
            {
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                TopMost = true;
                mHeader.Font = new Font(Font, FontStyle.Bold);
                mFooter.Font = new Font(Font, FontStyle.Underline);
                mFooter.ForeColor = Color.Blue;
                mFooter.Cursor = Cursors.Hand;
                mFooter.Click += delegate { owner.OnFooterClick(); };
                Controls.AddRange(new Control[] { mHeader, mBody, mFooter });
                foreach (Control c in new Control[] { this, mHeader, mBody, mFooter }) c.MouseLeave += owner.PointerLeft;
            }

            protected override bool ShowWithoutActivation { get { return true; } }

            public void ShowInfo(SuperTooltipInfo info, Point location, int maximumWidth)
            {
                BackColor = info.Color == eTooltipColor.Yellow ? Color.LightYellow
                    : info.Color == eTooltipColor.Office2003 ? Color.FromArgb(227, 239, 255) : SystemColors.Info;
                mHeader.Text = info.HeaderText;
                mBody.Text = info.BodyText;
                mFooter.Text = info.FooterText;
                int width = 0, y = 4;
                foreach (Label label in new[] { mHeader, mBody, mFooter })
                {
                    Size size = TextRenderer.MeasureText(label.Text ?? "", label.Font, new Size(maximumWidth - 8, int.MaxValue), TextFormatFlags.WordBreak);
                    label.SetBounds(4, y, Math.Min(size.Width, maximumWidth - 8), size.Height);
                    width = Math.Max(width, label.Width);
                    y += size.Height + 4;
                }
                ClientSize = new Size(width + 8, y);
                Location = new Point(location.X + 1, location.Y + 1);
                Show();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            }
        }
    }

    public class ButtonItem : Component
    {
        public string Name { get; set; }
    }
}
