using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Divelements.SandGrid;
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

        private static void Click(Control grid, Point gridPoint)
        {
            Point p = ((SandGridBase)grid).PointFromGrid(gridPoint);
            Raise(grid, typeof(Control), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            Raise(grid, typeof(Control), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
        }

        /// <summary>The row's check box sits just left of its first cell's content.</summary>
        private static void ClickCheckBox(Control grid, GridRow row)
        {
            Rectangle content = row.Cells[0].ContentBounds;
            Click(grid, new Point(content.X - 8, content.Y + 4));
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
        public void DiagClassCheckRaisesDiagClassRelevanceCheckUntilReadOnly()
        {
            WithControl(control =>
            {
                List<GridRow> checks = new List<GridRow>();
                control.DiagClassRelevanceCheck += (s, e) => checks.Add(e.Row);
                control.SettingsView.AddDiagClassRelevance("Body", true);
                RelevantDiagnosticClassList list = control.SettingsControl.RelevantDiagnosticClassList();
                GridRow row = list.Rows[0];

                ClickCheckBox(list, row);
                Assert.Same(row, Assert.Single(checks));
                Assert.False(row.Checked);

                control.SettingsView.SetDiagClassRelevanceReadOnly();
                ClickCheckBox(list, row);
                Assert.Single(checks);
                Assert.False(row.Checked);
            });
        }

        [Fact]
        public void SelectingTheFirstColumnRowDisablesMoveUp()
        {
            WithControl(control =>
            {
                int selectionChanges = 0;
                control.ColumnCustomizeSelectionChanged += (s, e) => selectionChanges++;
                control.RequirementColumnCustomizeView.ReArrangeColumns(new List<ColumnInfoLightWeight> {
                    new ColumnInfoLightWeight { Tag = "name", Name = "Name", Visible = true },
                    new ColumnInfoLightWeight { Tag = StringList.PropPrefix + "Owner", Name = "Owner" } });
                RequirementColumnCustomizeView view = control.ColumnCustomizeControl.requirementColumnCustomizeView;
                Rectangle first = view.Rows[0].Cells[0].Bounds;
                Click(view, new Point(first.X + first.Width / 2, first.Y + first.Height / 2));
                Assert.True(selectionChanges > 0);

                control.EnableListColumnCustomizeView();
                ColumCustomizeControl columns = control.ColumnCustomizeControl;
                Assert.False(columns.barBtnMoveUp.Enabled);
                Assert.True(columns.barBtnMoveDown.Enabled);
                Assert.False(columns.barBtnDelete.Enabled);
                Assert.True(columns.barBtnNewProperty.Enabled);
            });
        }

        [Fact]
        public void ColumnCheckRaisesColumnCustomizeCheck()
        {
            WithControl(control =>
            {
                List<GridRow> checks = new List<GridRow>();
                control.ColumnCustomizeCheck += (s, e) => checks.Add(e.Row);
                control.RequirementColumnCustomizeView.ReArrangeColumns(new List<ColumnInfoLightWeight> {
                    new ColumnInfoLightWeight { Tag = "name", Name = "Name", Visible = true } });
                RequirementColumnCustomizeView view = control.ColumnCustomizeControl.requirementColumnCustomizeView;
                ClickCheckBox(view, view.Rows[0]);
                Assert.Same(view.Rows[0], Assert.Single(checks));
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
