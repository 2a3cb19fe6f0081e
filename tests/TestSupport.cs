using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using RequirementDialogNet;

namespace RequirementDialogNet.Tests
{
    /// <summary>
    /// Stands for the host's subclass of RequirementLightWeight.
    /// </summary>
    public class TestRequirement : RequirementLightWeight
    {
        public TestRequirement(string name, string type)
            : base(name, name + "_ID", name + " description", type, false)
        {
        }
    }

    public static class Ui
    {
        /// <summary>
        /// Runs the test on a VRequirementMainControl shown in a Form, as a host places it.
        /// </summary>
        public static void WithControl(Action<VRequirementMainControl> test)
        {
            using (Form form = new Form())
            {
                VRequirementMainControl control = new VRequirementMainControl();
                form.Controls.Add(control);
                form.Show();
                test(control);
            }
        }

        /// <summary>Calls a protected On*, as user input does.</summary>
        public static void Raise(Control target, string onMethod, EventArgs e)
        {
            target.GetType().GetMethod(onMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { e });
        }

        /// <summary>The tool strip entry (also in a drop-down) that the bar manager made for item under root.</summary>
        public static ToolStripItem Link(Control root, BarItem item)
        {
            foreach (Control c in root.Controls)
            {
                ToolStripItem found = !(c is ToolStrip) ? Link(c, item) : ((ToolStrip)c).Items.Cast<ToolStripItem>()
                    .SelectMany(i => new[] { i }.Concat((i as ToolStripDropDownItem)?.DropDownItems.Cast<ToolStripItem>() ?? new ToolStripItem[0]))
                    .FirstOrDefault(i => i.Tag == item);
                if (found != null) return found;
            }
            return null;
        }
    }

    public static class ContextMenus
    {
        /// <summary>
        /// Mono's ContextMenu.Show loops modally; in it, Idle finds the menu through the tracker of
        /// the anchor's topmost parent, closes it and clicks the entry with that text.
        /// </summary>
        public static void Click(Control anchor, Action show, string text)
        {
            const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            EventHandler idle = null;
            idle = (s, e) =>
            {
                Control root = anchor;
                while (root.Parent != null) root = root.Parent;
                object tracker = typeof(Control).GetProperty("ActiveTracker", Any).GetValue(root);
                if (tracker == null) return;
                Application.Idle -= idle;
                ContextMenu menu = (ContextMenu)tracker.GetType().GetField("TopMenu", Any).GetValue(tracker);
                typeof(ContextMenu).GetMethod("Hide", Any).Invoke(menu, null);
                foreach (MenuItem item in menu.MenuItems)
                {
                    if (item.Text == text) item.PerformClick();
                }
            };
            Application.Idle += idle;
            show();
            Application.Idle -= idle;
        }
    }
}
