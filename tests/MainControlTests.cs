using System.Windows.Forms;
using Xunit;

namespace RequirementDialogNet.Tests
{
    public class MainControlTests
    {
        [Fact]
        public void MainControlConstructsInAForm()
        {
            using (Form form = new Form())
            {
                VRequirementMainControl control = new VRequirementMainControl();
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);
                form.Show();
                Assert.NotNull(control.RequirementTree);
            }
        }
    }
}
