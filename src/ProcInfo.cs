using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Definition of a SCOPE stored procedure
    /// </summary>
    [Serializable]
    [DataContract]
    internal class ProcInfo : EntityInfo
    {
        /// <summary>
        /// Builds a procedure with no parameters. A null list is replaced by an empty one.
        /// </summary>
        internal ProcInfo(Guid version, DdlName name, string definition) : this(version, name, definition, null) { }

        internal ProcInfo(Guid version, DdlName name, string definition, List<ParameterInfo> parameters)
            : base(version, name)
        {
            Definition = definition;
            // Parameters is never null after construction, so callers can enumerate it without a
            // null check.
            Parameters = (parameters == null) ? new List<ParameterInfo>() : parameters;
        }

        /// <summary>
        /// Definition of the stored procedure
        /// </summary>
        [DataMember]
        internal string Definition { get; private set; }

        /// <summary>
        /// List of formal parameters of the stored procedure
        /// </summary>
        [DataMember]
        internal List<ParameterInfo> Parameters { get; private set; }
    }
}
