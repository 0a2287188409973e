/*
 * Turns an existing entity into a serializable drop operation that keeps only its id, concrete
 * type name and whether to dispose its data.
 */
using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Represents the metadata operation for deleting an existing entity.
    /// </summary>
    [DataContract]
    internal class DropEntityOperation : MetadataOperation
    {
        [DataMember]
        internal string TypeName { get; private set; }

        [DataMember]
        internal EntityId Entity { get; private set; }

        [DataMember]
        internal bool DisposeDataArtifacts { get; set; }

        internal DropEntityOperation(EntityInfo entity)
        {
            // The id is rebuilt from the entity's name and version, so the rest of the definition
            // is not carried.
            this.Entity = new EntityId(entity.Name, entity.Version);
            // This is the runtime type of the passed object, so a TableInfo gives the TableInfo
            // name, not the EntityInfo name.
            this.TypeName = entity.GetType().FullName;
            // Data is disposed by default; unlike AlterEntityOperation, the setter lets a caller
            // turn this off after construction.
            this.DisposeDataArtifacts = true;
        }
    }
}
