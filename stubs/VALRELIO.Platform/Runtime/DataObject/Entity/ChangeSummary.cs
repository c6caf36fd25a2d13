// Stand-in for the VALRELIO platform (VALRELIO.Runtime.DataObject.Entity), written from the product's calls.
using System;

namespace VALRELIO.Runtime.DataObject.Entity
{
    /// <summary>Names of the properties changed since the entity was loaded or last accepted.</summary>
    [Serializable]
    public class ChangeSummary
    {
        internal ChangeSummary(string[] changedProperties) { ChangedProperties = changedProperties; }

        public string[] ChangedProperties { get; private set; }
    }
}
