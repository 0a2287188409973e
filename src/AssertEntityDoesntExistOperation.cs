using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Represents a metadata operation which is asserted the entity does not exists before applying other operations.
    /// </summary>
    [DataContract]
    internal class AssertEntityDoesntExistOperation : MetadataOperation
    {
        [DataMember]
        internal string TypeName { get; private set; }

        [DataMember]
        internal DdlName Name { get; private set; }

        /// <summary>
        /// Records the CLR full type name rather than the Type itself, so the contract stays
        /// serializable. A null type throws.
        /// </summary>
        internal AssertEntityDoesntExistOperation(Type type, DdlName name)
        {
            this.TypeName = type.FullName;
            this.Name = name;
        }
    }
}
