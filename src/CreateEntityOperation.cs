/*
 * Wraps a complete entity definition as the metadata operation that creates it, carried as a
 * serializable data contract.
 */
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    [DataContract]
    internal class CreateEntityOperation : MetadataOperation
    {
        /// <summary>
        /// The whole definition is kept here, whereas a drop keeps only the entity's id and type
        /// name.
        /// </summary>
        [DataMember]
        internal EntityInfo Entity { get; private set; }

        /// <summary>
        /// The entity is stored as given and is not checked for null.
        /// </summary>
        internal CreateEntityOperation(EntityInfo entity)
        {
            this.Entity = entity;
        }
    }
}
