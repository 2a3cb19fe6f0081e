/*
 * Checks that the requirements tree, driven through its IRequirementTreeView interface, nests each
 * row under its parent item's row, drops a row on Remove and accepts the same items again
 * afterwards.
 */
using RequirementDialogNet.Dialogs;
using Xunit;

namespace RequirementDialogNet.Tests
{
    public class RequirementsTreeTests
    {
        [Fact]
        public void AddUnderParentNestsTheRowAndRemoveTakesItOut()
        {
            using (RequirementsTree tree = new RequirementsTree())
            {
                TestRequirement root = new TestRequirement(StringList.All, "Heading");
                TestRequirement child = new TestRequirement("Child", "Routine");
                TestRequirement grandchild = new TestRequirement("Grandchild", "Data");
                // Add and Remove are called through the interface, while the resulting rows are
                // read from the concrete tree.
                IRequirementTreeView view = tree;
                view.Add(root, null, null);
                view.Add(child, root, null);
                view.Add(grandchild, child, null);

                // Only the root sits at top level, and child is its one nested row, with the row's
                // Tag holding the item passed in.
                Assert.Equal(1, tree.Rows.Count);
                Assert.Equal(1, tree.Rows[0].NestedRows.Count);
                Assert.Same(child, tree.Rows[0].NestedRows[0].Tag);

                view.Remove(child);
                Assert.Equal(0, tree.Rows[0].NestedRows.Count);
                // Re-adding both items after the removal must rebuild the chain, so grandchild
                // ends two nesting levels below the root row.
                view.Add(child, root, null);
                view.Add(grandchild, child, null);
                Assert.Same(grandchild, tree.Rows[0].NestedRows[0].NestedRows[0].Tag);
            }
        }
    }
}
