/*
 * Declares the contract for a view that shows diagnostic objects in a hierarchy. Objects are added
 * under a parent and expanded, the selection is read back as a list, and column widths are set by
 * index.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace RequirementDialogNet
{
    public interface IDiagnosticObjectMappingListView
    {
        void Clear();
        void Add(DiagnosticObjectLightWeight diagObj, DiagnosticObjectLightWeight parent);
        void Update(DiagnosticObjectLightWeight diagObj);
        void Expand(DiagnosticObjectLightWeight diagObject);
        List<DiagnosticObjectLightWeight> GetSelectedObjects();
        void Select(DiagnosticObjectLightWeight lw);
        void SelectElements(List<DiagnosticObjectLightWeight> lwList);
        void SetColumnWidth(int i, int width);
    }
}
