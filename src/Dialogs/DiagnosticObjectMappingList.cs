using System.Collections.Generic;
using System.ComponentModel;
using Divelements.SandGrid;

namespace RequirementDialogNet.Dialogs
{
    /// <summary>
    /// The list of diagnostic objects with the IDs of their linked requirements.
    /// </summary>
    public class DiagnosticObjectMappingList : SandGrid, IDiagnosticObjectMappingListView
    {
        public DiagnosticObjectMappingList()
        {
        }

        public DiagnosticObjectMappingList(IContainer container)
        {
            container.Add(this);
        }

        public void Clear() { }
        public void Add(DiagnosticObjectLightWeight diagObj, DiagnosticObjectLightWeight parent) { }
        public void Update(DiagnosticObjectLightWeight diagObj) { }
        public void Expand(DiagnosticObjectLightWeight diagObject) { }
        public List<DiagnosticObjectLightWeight> GetSelectedObjects() { return new List<DiagnosticObjectLightWeight>(); }
        public void Select(DiagnosticObjectLightWeight lw) { }
        public void SelectElements(List<DiagnosticObjectLightWeight> lwList) { }
        public void SetColumnWidth(int i, int width) { }
        public void SelectToMousePosition() { }
    }
}
