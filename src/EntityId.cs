/*
 * Identifies one version of an entity by its name and version Guid, with value equality so it can
 * be compared and used as a dictionary key; OfEntity builds one from an entity's current name and
 * version.
 */
using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    public class EntityId
    {
        [DataMember] 
        public DdlName Name { get; set; }

        [DataMember] 
        public Guid Version { get; set; }

        internal EntityId(DdlName name, Guid version)
        {
            Name = name;
            Version = version;
        }

        internal static EntityId OfEntity(EntityInfo entity)
        {
            return new EntityId(entity.Name, entity.Version);
        }

        protected bool Equals(EntityId other)
        {
            // Both name and version must match, so two versions of the same name are distinct ids.
            return Name.Equals(other.Name) && Version.Equals(other.Version);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            return Equals((EntityId)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (Name.GetHashCode() * 397) ^ Version.GetHashCode();
            }
        }

        public static bool operator ==(EntityId left, EntityId right)
        {
            // The static object.Equals makes two null ids equal and a null against a non-null
            // unequal.
            return Equals(left, right);
        }

        public static bool operator !=(EntityId left, EntityId right)
        {
            return !Equals(left, right);
        }

    }
}
