using System;

namespace RequirementDialogNet
{
    /// <summary>
    /// Each diag object has a qualifier to distinguish the object itself
    /// from the grid row. 
    /// </summary>
    public class NameQualifierPair : IComparable
    {
        public string Name;
        public string Qualifier;

        public override string ToString()
        {
            return Name;
        }

        #region IComparable Member

        /// <summary>
        /// Ordering is by Name alone, using culture-sensitive string comparison. A non-pair
        /// argument, or a null Name on this side, counts as equal. A null name on the other side
        /// sorts before a non-null name here.
        /// </summary>
        public int CompareTo(object obj)
        {
            NameQualifierPair nqp = obj as NameQualifierPair;
            if (nqp == null) return 0;
            if (Name == null) return 0;
            return Name.CompareTo(nqp.Name);
        }

        #endregion
    }
}
