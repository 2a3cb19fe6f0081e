using System.Collections.Generic;
using System.ComponentModel;
using Divelements.SandGrid;

namespace RequirementDialogNet.Dialogs
{
    /// <summary>
    /// The tree of diagnostic objects, under the folders "unassigned" and "vsg".
    /// </summary>
    public class DiagnosticObjectTree : SandTreeView, IDiagnosticObjectsTreeView
    {
        public DiagnosticObjectTree()
        {
        }

        public DiagnosticObjectTree(IContainer container)
        {
            container.Add(this);
        }

        public void Clear() { }
        public void Add(DiagnosticObjectLightWeight diagObj, DiagnosticObjectLightWeight parent) { }
        public void AddVsgFolder() { }
        public void Expand(DiagnosticObjectLightWeight diagObject, bool expand) { }
        public void SelectTopLevelFolder(bool bVSG) { }
        public void Select(DiagnosticObjectLightWeight diagObject) { }
        public void Update(DiagnosticObjectLightWeight diagObj) { }
        public DiagnosticObjectLightWeight GetSelectedDiagnosticObject() { return null; }
        public List<DiagnosticObjectLightWeight> GetSelectedDiagnosticObjectList() { return new List<DiagnosticObjectLightWeight>(); }
        public List<DiagnosticObjectLightWeight> GetCollapsedDiagnosticObjects() { return new List<DiagnosticObjectLightWeight>(); }
    }
}
