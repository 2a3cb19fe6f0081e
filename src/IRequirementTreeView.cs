/*
 * Declares the contract for a requirement tree whose nodes are added under a parent after a
 * preceding object. Nodes can also be removed, updated, expanded and selected, optionally
 * exclusively.
 */
using System.Collections.Generic;

namespace RequirementDialogNet
{
    public interface IRequirementTreeView
    {
        void Clear();
        void Add(RequirementLightWeight req, RequirementLightWeight parent, 
            RequirementLightWeight precedingObject);
        void Select(RequirementLightWeight req, bool bExclusive);
        void Remove(RequirementLightWeight req);
        void Update(RequirementLightWeight req);
        void Expand(RequirementLightWeight req);
        RequirementLightWeight GetSelectedRequirement();
        List<RequirementLightWeight> GetSelectedRequirementList();
    }
}
