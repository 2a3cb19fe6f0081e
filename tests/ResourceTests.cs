/*
 * Checks two resource-driven parts of the UI. The first is that the main control, shown in a form
 * by WithControl, takes its button captions, column headers, panel text and docking from its
 * resources. The second is that ImageHelper hands out one shared status image for requirements
 * with the same type and status, and a different one when the status differs.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using RequirementDialogNet.Dialogs;
using Xunit;
using static RequirementDialogNet.Tests.Ui;

namespace RequirementDialogNet.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void MainControlLaysOutAndCaptionsItsToolbarsFromTheResx()
        {
            WithControl(control =>
            {
                RequirementsControl rc = control.RequirementsControl;
                DiagnosticObjectsControl doc = control.DiagnosticObjectsControl;

                // barBtnCSVImport is not public, so it is read by reflection on the instance; if
                // the field were absent, GetField would give null and the test would throw.
                BarItem import = (BarItem)typeof(VRequirementMainControl)
                    .GetField("barBtnCSVImport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
                Assert.Equal("Import CSV", import.Caption);
                Assert.Equal("Delete", rc.barBtnDelete.Caption);
                Assert.Equal("Link", doc.barBtnLink.Caption);
                Assert.Equal("To do", rc.gridColumnListTodo.HeaderText);
                Assert.Equal("Properties", rc.dockPanelProperties.Text);
                Assert.Equal(DockStyle.Fill, rc.requirementsListView.Dock);
                Assert.Equal(DockStyle.Top, doc.barDockControlTop.Dock);
                // The DO filter button starts with the caption of its "Show all" entry.
                Assert.Equal("Show all", doc.barBtnFilterDropdown.Caption);
            });
        }

        [Fact]
        public void OverlayIsSharedPerTypeAndStatusAndDiffersForConflict()
        {
            TestRequirement first = new TestRequirement("First", "Text");
            TestRequirement second = new TestRequirement("Second", "Text");
            TestRequirement conflict = new TestRequirement("Third", "Text");
            // first and second share type Text and status Equal, and conflict differs from them
            // only in its status.
            first.Status = second.Status = RequirementLightWeight.LinkStatus.Equal;
            conflict.Status = RequirementLightWeight.LinkStatus.Conflict;

            // GetImageReqToStatus returns an Image, and the casts let the test read single pixels.
            Bitmap equalImage = (Bitmap)ImageHelper.GetImageReqToStatus(first);
            Bitmap conflictImage = (Bitmap)ImageHelper.GetImageReqToStatus(conflict);

            // Assert.Same requires the very same object for equal type and status, not merely an
            // equal image.
            Assert.Same(equalImage, ImageHelper.GetImageReqToStatus(second));
            Assert.NotSame(equalImage, conflictImage);
            // The status marker covers the left edge, and each status has its own colour.
            Assert.NotEqual(equalImage.GetPixel(1, 8), conflictImage.GetPixel(1, 8));
        }
    }
}
