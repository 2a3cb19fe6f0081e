using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using Xunit;

namespace RequirementDialogNet.Tests
{
    public class BarTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>The tool strip or menu entry that shows item, found below root.</summary>
        private static ToolStripItem Link(Control root, BarItem item)
        {
            foreach (Control c in root.Controls)
            {
                ToolStrip strip = c as ToolStrip;
                ToolStripItem found = strip == null ? Link(c, item) : strip.Items.Cast<ToolStripItem>()
                    .SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem ? ((ToolStripDropDownItem)i).DropDownItems.Cast<ToolStripItem>() : new ToolStripItem[0]))
                    .FirstOrDefault(i => i.Tag == item);
                if (found != null) return found;
            }
            return null;
        }

        private static void Click(Control root, object owner, string field)
        {
            Link(root, Field<BarItem>(owner, field)).PerformClick();
        }

        private static VRequirementMainControl Open(Form form)
        {
            VRequirementMainControl control = new VRequirementMainControl();
            control.Dock = DockStyle.Fill;
            form.ClientSize = new Size(1000, 700);
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return control;
        }

        [Fact]
        public void SettingsButtonShowsTheSettingsPanelAtTheRightAndHidesItAgain()
        {
            using (Form form = new Form())
            {
                VRequirementMainControl control = Open(form);
                DockPanel panel = Field<DockPanel>(control, "dockPanelSettings");
                BarCheckItem button = Field<BarCheckItem>(control, "barBtnShowSettingsPanel");
                Assert.False(panel.Visible);

                Click(control, control, "barBtnShowSettingsPanel");
                Assert.True(panel.Visible && button.Checked && ((ToolStripButton)Link(control, button)).Checked);
                Assert.Same(control, panel.Parent);
                Assert.Equal(new Rectangle(control.ClientSize.Width - 520, 0, 520, 0), new Rectangle(panel.Left, 0, panel.Width, 0));

                Click(control, control, "barBtnShowSettingsPanel");
                Assert.False(panel.Visible || button.Checked);
            }
        }
    }
}
