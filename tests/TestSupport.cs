using System;
using System.Reflection;
using System.Windows.Forms;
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
