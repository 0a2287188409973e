/*
 * Pairs an assembly's identity (name and version, through EntityId) with a CLR name; both are
 * fixed at construction by private setters, and ToString renders the object as JSON through
 * MetadataUtilities.
 */
using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    internal class AssemblyClrInfo
    {
        [DataMember]
        internal EntityId EntityId { get; private set; }

        [DataMember] 
        internal string ClrName { get; private set; }

        internal AssemblyClrInfo(EntityId entityId, string clrName)
        {
            ClrName = clrName;
            EntityId = entityId;
        }

        public override string ToString()
        {
            return MetadataUtilities.ToJson(this);
        }
    }
}
