/*
 * A database entity that carries only the version and name from EntityInfo.
 */
using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    internal class DatabaseInfo : EntityInfo
    {
        internal DatabaseInfo(Guid version, DdlName name)
            : base(version, name)
        {
        }
    }
}
