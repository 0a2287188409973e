/*
 * Describes a user-defined aggregate: besides the inherited assembly reference and class name, it
 * carries its parameter list and the name of the type it returns.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    internal class AggregateInfo : UserDefinedEntityInfo
    {
        /// <summary>
        /// Parameter order follows the enumeration order; the constructor does not set this, so it
        /// stays null until assigned.
        /// </summary>
        [DataMember]
        internal IEnumerable<AggregateParameterInfo> Parameters { get; set; }

        [DataMember]
        internal string ReturnTypeName { get; set; }

        internal AggregateInfo(Guid version, DdlName name)
            : base(version, name)
        { }
    }
}
