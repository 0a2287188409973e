/*
 * An external data source entity with a provider, a provider string, a set of pushdown type names
 * and an optional credential reference.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    internal class ExternalDataSourceInfo : EntityInfo
    {
        internal ExternalDataSourceInfo(Guid version, DdlName name) : base(version, name) { }

        [DataMember]
        internal string Provider { get; set; }

        [DataMember]
        internal string ProviderString { get; set; }

        [DataMember]
        internal HashSet<string> PushdownTypes { get; set; }

        [DataMember]
        internal DdlName CredentialName { get; set; }

        internal override IEnumerable<DdlNameWithType> GetDependencies()
        {
            // The credential counts as a dependency only when one is named; otherwise the data
            // source depends on nothing.
            if (CredentialName != null) { return new[] { new DdlNameWithType(CredentialName, typeof(CredentialInfo)) }; }

            return Enumerable.Empty<DdlNameWithType>();
        }
    }
}
