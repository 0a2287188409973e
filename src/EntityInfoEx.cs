/*
 * Wraps an entity with a permission value and a tree of consumer entities, each of which is itself
 * an EntityInfoEx.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System;
using Scope.Metadata.Contract.Security;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    internal class EntityInfoEx
    {
        [DataMember]
        internal EntityInfo Entity { get; private set; }

        [DataMember]
        internal IEnumerable<EntityInfoEx> ConsumerEntities
        {
            // A null backing field, whether from the overload that passes null or from
            // deserialization, which skips field initializers, becomes an empty list on first
            // read, so this never returns null.
            get { return consumerEntities ?? (consumerEntities = new List<EntityInfoEx>()); }
            set { consumerEntities = value; }
        }

        [DataMember]
        internal PermissionType Permission { get; private set; }

        private IEnumerable<EntityInfoEx> consumerEntities = new List<EntityInfoEx>();

        internal EntityInfoEx(EntityInfo entity, IEnumerable<EntityInfoEx> consumerEntities, PermissionType permission)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }

            Entity = entity;
            ConsumerEntities = consumerEntities;
            Permission = permission;
        }

        internal EntityInfoEx(EntityInfo entity, PermissionType permission) : this(entity, null, permission)
        {
        }

        /// <summary>
        /// Leaves Entity null and Permission at its default value.
        /// </summary>
        internal EntityInfoEx()
        {
        }

        public override string ToString()
        {
            return MetadataUtilities.ToJson(this);
        }
    }
}
