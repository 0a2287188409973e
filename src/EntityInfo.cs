/*
 * Abstract base of every metadata entity, holding the version and name fixed at construction, a
 * dependency hook that derived types override, and a JSON ToString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    public abstract class EntityInfo
    {
        [DataMember] 
        internal Guid Version { get; private set; }

        [DataMember] 
        internal DdlName Name { get; private set; }

        internal EntityInfo(Guid version, DdlName name)
        {
            Version = version;
            Name = name;
        }

        internal virtual IEnumerable<DdlNameWithType> GetDependencies()
        {
            // The base entity depends on nothing; overrides report the typed names of entities
            // they refer to.
            return Enumerable.Empty<DdlNameWithType>();
        }

        public override string ToString()
        {
            return MetadataUtilities.ToJson(this);
        }
    }
}
