using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Revision of a schema, which is a scoping entity for scope object, i.e. total name of table is "schema.table"
    /// </summary>
    [Serializable]
    [DataContract]
    internal class SchemaInfo : EntityInfo
    {
        /// <summary>
        /// A schema revision carries only a version and a name. It adds no extra state.
        /// </summary>
        internal SchemaInfo(Guid version, DdlName name)
            : base(version, name)
        {
        }
    }
}
