using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Structure type definition
    /// </summary>
    [DataContract]
    internal class StructTypeInfo : ScalarTypeInfo
    {
        /// <summary>
        /// The C# name is the third name part, and the full name joins all three parts, for example
        /// "a.b.c". Name must not be null. A MaxLength of -1 marks variable length.
        /// </summary>
        internal StructTypeInfo(Guid version, DdlName name, List<TypeFieldInfo> fields)
            : base(version, name, name.ThirdPart, string.Format("{0}.{1}.{2}", name.FirstPart, name.SecondPart, name.ThirdPart), true, false, false, true)
        {
            MaxLength = -1;
            IsNullable = true;
            Fields = fields;
            TypeFamily = "SQLIP";
        }

        /// <summary>
        /// Public members
        /// </summary>
        [DataMember]
        internal List<TypeFieldInfo> Fields { get; set; }
    }

    /// <summary>
    /// Data contract that encapsulates a field information of a type - Struct or TableType
    /// </summary>
    [DataContract]
    public class TypeFieldInfo
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Type { get; set; }
    }
}
