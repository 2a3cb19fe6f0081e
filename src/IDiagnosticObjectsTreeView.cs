/*
 * Declares the contract for a tree of diagnostic objects that also holds top-level folders.
 * Callers can expand or collapse nodes and read the current selection as a single object or a
 * list, along with the collapsed objects.
 */
using System.Collections.Generic;

namespace RequirementDialogNet
{
    public interface IDiagnosticObjectsTreeView
    {
        void Clear();
        void Add(DiagnosticObjectLightWeight diagObj, DiagnosticObjectLightWeight parent);
        void AddVsgFolder();
        void Expand(DiagnosticObjectLightWeight diagObject, bool expand);
        void SelectTopLevelFolder(bool bVSG); // select top level folder: "unassigned" or "vsg"
        void Select(DiagnosticObjectLightWeight diagObject);
        void Update(DiagnosticObjectLightWeight diagObj);
        DiagnosticObjectLightWeight GetSelectedDiagnosticObject();
        List<DiagnosticObjectLightWeight> GetSelectedDiagnosticObjectList();
        List<DiagnosticObjectLightWeight> GetCollapsedDiagnosticObjects();
    }
}
