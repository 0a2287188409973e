/*
 * A parameter whose type is an inline table type, kept as a TableTypeInfo next to the name stored
 * by ParameterInfo.
 */
using System.Runtime.Serialization;
using System;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    public class InlineTableParameterInfo : ParameterInfo
    {
        internal InlineTableParameterInfo(string name, TableTypeInfo type) : base(name)
        {
            this.TableType = type;
        }

        [DataMember]
        internal TableTypeInfo TableType { get; set; }
    }
}
