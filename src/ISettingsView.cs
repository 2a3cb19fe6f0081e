/*
 * Declares the contract for a settings view holding a prefix ID and data type and variant lists of
 * name-qualifier pairs. Items are selected by name, and per-class relevance flags can be made
 * read-only.
 */
using System.Collections.Generic;

namespace RequirementDialogNet
{
    public interface ISettingsView
    {        
        string GetPrefixID();
        void SetPrefixID(string id);
        void FillDataTypeList(List<NameQualifierPair> datatypes);
        void FillVariantList(List<NameQualifierPair> variantsList);
        void SelectDataTypeByName(string name);
        void SelectVariantByName(string name);
        NameQualifierPair GetSelectedDataType();
        NameQualifierPair GetSelectedVariant();
        void AddDiagClassRelevance(string name, bool bRelevant);
        void SetDiagClassRelevanceReadOnly();
    }
}
