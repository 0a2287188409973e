/*
 * A credential entity holding a user name, an identity and an identity path as strings;
 * ExternalDataSourceInfo names it as a dependency.
 */
using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    internal class CredentialInfo : EntityInfo
    {
        [DataMember]
        internal string UserName { get; set; }

        [DataMember]
        internal string Identity { get; set; }

        [DataMember]
        internal string IdPath { get; set; }

        internal CredentialInfo(Guid version, DdlName name)
            : base(version, name)
        { }
    }
}
