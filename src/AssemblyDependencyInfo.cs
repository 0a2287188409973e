/*
 * Records one assembly that another assembly depends on, identified by name and version through an
 * EntityId.
 */
using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    public class AssemblyDependencyInfo
    {
        [DataMember]
        public EntityId EntityId { get; set; }

        internal AssemblyDependencyInfo(EntityId entityId)
        {
            EntityId = entityId;
        }
    }
}
