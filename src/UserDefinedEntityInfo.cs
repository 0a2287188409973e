/*
 * Base for entities implemented by a class in an assembly, recording the assembly's id and the
 * class name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    internal abstract class UserDefinedEntityInfo : EntityInfo
    {
        internal UserDefinedEntityInfo(Guid version, DdlName name) : base(version, name) { }

        [DataMember]
        internal EntityId Assembly { get; set; }

        [DataMember]
        internal String ClassName { get; set; }

        internal override IEnumerable<DdlNameWithType> GetDependencies()
        {
            // The assembly is added as a dependency by name alone; the version held in its
            // EntityId is not carried over.
            return base.GetDependencies().Concat(new DdlNameWithType[] { new DdlNameWithType(Assembly.Name, typeof(AssemblyInfo)) });
        }
    }
}
