using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Base class for scalar type definition
    /// </summary>
    [Serializable]
    [DataContract]
    abstract internal class ScalarTypeInfo : TypeInfo
    {
        /// <summary>
        /// Adds storage and semantic attributes for scalar types. They default to 0, false or null
        /// until set.
        /// </summary>
        internal ScalarTypeInfo(Guid version, DdlName name, string csharpName, string fullCSharpName, bool isUserDefined, bool isAssemblyType, bool isTableType, bool isComplexType)
            : base(version, name, csharpName, fullCSharpName, isUserDefined, isAssemblyType, isTableType, isComplexType)
        {
        }

        /// <summary>
        /// Fixed length used for storage of the type
        /// </summary>
        [DataMember]
        internal int MaxLength { get; set; }

        /// <summary>
        /// Intended bit width of the type
        /// </summary>
        [DataMember]
        internal int Precision { get; set; }

        /// <summary>
        /// Maximum number of digits after decimal point later
        /// </summary>
        [DataMember]
        internal int Scale { get; set; }

        /// <summary>
        /// Default collation
        /// </summary>
        [DataMember]
        internal string Collation { get; set; }

        /// <summary>
        /// Whether the type is nullable
        /// </summary>
        [DataMember]
        internal bool IsNullable { get; set; }

        /// <summary>
        /// Whether the type is explicitly nullable
        /// </summary>
        [DataMember]
        internal bool IsExplicitNullable { get; set; }

        /// <summary>
        /// To indicate if a precice type is required
        /// </summary>
        [DataMember]
        internal byte IsPrecise { get; set; }

        /// <summary>
        /// Whether this is a numeric type (includes uint, but not Guid, Datetime, decimal, double)
        /// </summary>
        [DataMember]
        internal bool IsNumeric { get; set; }

        /// <summary>
        /// Whether this type is safe to be used in constant expressions (user defined type is not)
        /// </summary>
        [DataMember]
        internal bool IsFoldable { get; set; }

        /// <summary>
        /// Whether this type is orderable e.g. columns of this type can be used in ORDER BY or GROUP BY clauses
        /// </summary>
        [DataMember]
        internal bool IsComparable { get; set; }

        /// <summary>
        /// Whether this type is a real number
        /// </summary>
        [DataMember]
        internal bool IsRealNumber { get; set; }
    }
}
