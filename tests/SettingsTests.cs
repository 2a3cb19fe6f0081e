using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using RequirementDialogNet.Dialogs;
using Xunit;

namespace RequirementDialogNet.Tests
{
    public class SettingsTests
    {
        private static void WithControl(Action<VRequirementMainControl> test)
        {
            using (Form form = new Form())
            {
                VRequirementMainControl control = new VRequirementMainControl();
                form.Controls.Add(control);
                form.Show();
                test(control);
            }
        }

        /// <summary>Calls a protected On* method, as the control's own input handling does.</summary>
        private static void Raise(Control target, Type declaring, string method, EventArgs e)
        {
            declaring.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { e });
        }

        private static NameQualifierPair Pair(string name)
        {
            return new NameQualifierPair { Name = name, Qualifier = name + "Q" };
        }

        [Fact]
        public void UserEditOfPrefixRaisesSettingsChangedButSetPrefixIDDoesNot()
        {
            WithControl(control =>
            {
                List<SettingsChangedArgs.eType> changes = new List<SettingsChangedArgs.eType>();
                control.SettingsChanged += (s, e) => changes.Add(e.Type);
                control.SettingsView.SetPrefixID("REQ_");
                Assert.Empty(changes);

                control.SettingsControl.textBoxIDPrefix.Text = "SYS_";
                Assert.Equal(SettingsChangedArgs.eType.PrefixId, Assert.Single(changes));
                Assert.Equal("SYS_", control.SettingsView.GetPrefixID());
            });
        }

        [Fact]
        public void UserChoiceOfVariantRaisesSettingsChangedAndSelectByNameDoesNot()
        {
            WithControl(control =>
            {
                List<SettingsChangedArgs.eType> changes = new List<SettingsChangedArgs.eType>();
                control.SettingsChanged += (s, e) => changes.Add(e.Type);
                ISettingsView view = control.SettingsView;
                view.FillVariantList(new List<NameQualifierPair> { Pair("Base"), Pair("Sport") });
                view.FillDataTypeList(new List<NameQualifierPair> { Pair("UINT8") });
                view.SelectVariantByName("Base");
                Assert.Empty(changes);
                Assert.Null(view.GetSelectedDataType());

                ComboBox variants = control.SettingsControl.comboBoxVariant;
                variants.SelectedIndex = 1;
                Raise(variants, typeof(ComboBox), "OnSelectionChangeCommitted", EventArgs.Empty);
                Assert.Equal(SettingsChangedArgs.eType.Variant, Assert.Single(changes));
                Assert.Equal("Sport", view.GetSelectedVariant().Name);
                Assert.Equal("SportQ", view.GetSelectedVariant().Qualifier);
            });
        }

        [Fact]
        public void RightClickInColumnCustomizeViewRaisesContextMenuColumnCustomize()
        {
            WithControl(control =>
            {
                List<MouseButtons> clicks = new List<MouseButtons>();
                control.ContextMenuColumnCustomize += (s, e) => clicks.Add(e.Button);
                Control view = (Control)control.RequirementColumnCustomizeView;
                Raise(view, typeof(Control), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Raise(view, typeof(Control), "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                Assert.Equal(MouseButtons.Right, Assert.Single(clicks));
            });
        }

        [Fact]
        public void RequirementTreeIsTheTreeRequirementsControlWires()
        {
            WithControl(control =>
            {
                RequirementsTree tree = control.RequirementsControl.requirementsTree1;
                Assert.Same(tree, control.RequirementTree);
                Assert.Same(control.RequirementsControl.requirementsTreeBar1, tree.Parent);
            });
        }
    }
}
