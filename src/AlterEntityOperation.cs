using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Replaces the entity identified by EntityId with NewEntity. DisposeDataArtifacts decides
    /// whether the old data files are removed.
    /// </summary>
    [DataContract]
    internal class AlterEntityOperation : MetadataOperation
    {
        /// <summary>
        /// The updated entity
        /// </summary>
        [DataMember]
        internal EntityInfo NewEntity { get; private set; }

        /// <summary>
        /// The id of the original entity
        /// </summary>
        [DataMember]
        internal EntityId EntityId { get; private set; }

        /// <summary>
        /// Whether to dispose the data file associated to this entity.
        /// </summary>
        [DataMember]
        internal bool DisposeDataArtifacts { get; private set; }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="entityId">The original entity's id</param>
        /// <param name="newEntity">The updated entity in its new state</param>
        /// <param name="dispose">Whether to dispose the data file associated to this entity.</param>
        internal AlterEntityOperation(EntityId entityId, EntityInfo newEntity, bool dispose)
        {
            this.EntityId = entityId;
            this.NewEntity = newEntity;
            this.DisposeDataArtifacts = dispose;
        }
    }
}
