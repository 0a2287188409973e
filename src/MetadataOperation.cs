using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Base class of all metadata operations
    /// </summary>
    [DataContract]
    abstract internal class MetadataOperation
    {
        /// <summary>
        /// Every operation prints as JSON, which helps when logging job contents.
        /// </summary>
        public override string ToString() { return MetadataUtilities.ToJson(this); }
    }
}
