using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    public class AssemblyInfo : EntityInfo
    {
        [DataMember]
        internal string ClrName { get; set; }

        [DataMember]
        internal bool IsVisible { get; set; }

        [DataMember]
        internal bool IsUserDefined { get; set; }

        [DataMember]
        internal IEnumerable<AssemblyFileInfo> Files { get; set; }

        [DataMember]
        internal IEnumerable<AssemblyDependencyInfo> Dependencies { get; set; }

        internal AssemblyInfo(Guid version, DdlName name)
            : base(version, name)
        {
            Dependencies = new AssemblyDependencyInfo[0];
        }

    }
}
