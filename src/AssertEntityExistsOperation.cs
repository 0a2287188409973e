using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Represents a metadata operation which is asserted the entity exists before applying other operations.
    /// </summary>
    [DataContract]
    internal class AssertEntityExistsOperation : MetadataOperation
    {
        [DataMember]
        internal string TypeName { get; private set; }

        [DataMember]
        internal EntityId Entity { get; private set; }

        /// <summary>
        /// Asserts that this exact id exists. It uses the same type-name encoding as the other
        /// operations.
        /// </summary>
        internal AssertEntityExistsOperation(Type type, EntityId entity)
        {
            this.TypeName = type.FullName;
            this.Entity = entity;
        }
    }
}
