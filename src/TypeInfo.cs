using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Base class for type definition
    /// </summary>
    [Serializable]
    [DataContract]
    abstract internal class TypeInfo : EntityInfo
    {
        /// <summary>
        /// The flags are fixed at construction. Subclasses pass constant combinations that identify
        /// their kind.
        /// </summary>
        internal TypeInfo(Guid version, DdlName name, string csharpName, string fullCSharpName, bool isUserDefined, bool isAssemblyType, bool isTableType, bool isComplexType)
            : base(version, name)
        {
            CSharpName = csharpName;
            FullCSharpName = fullCSharpName;
            IsUserDefined = isUserDefined;
            IsAssemblyType = isAssemblyType;
            IsTableType = isTableType;
            IsComplexType = isComplexType;
        }

        /// <summary>
        /// Type family
        /// </summary>
        [DataMember]
        internal string TypeFamily { get; set; }

        /// <summary>
        /// Basic C# name of the type
        /// </summary>
        [DataMember]
        internal string CSharpName { get; private set; }

        /// <summary>
        /// Fully qualified C# name of the type
        /// </summary>
        [DataMember]
        internal string FullCSharpName { get; private set; }

        /// <summary>
        /// Id of the system type which serves as the physical representation of the type
        /// </summary>
        [DataMember]
        internal int SystemTypeId { get; set; }

        /// <summary>
        /// Id of the scope type
        /// </summary>
        [DataMember]
        internal int UserTypeId { get; set; }

        /// <summary>
        /// Id of the schema which contains the type
        /// </summary>
        [DataMember]
        internal int SchemaId { get; set; }

        /// <summary>
        /// Id of the owner of the type
        /// </summary>
        [DataMember]
        internal int? PrincipalId { get; set; }

        /// <summary>
        /// Whether this is a user defined type
        /// </summary>
        [DataMember]
        internal bool IsUserDefined { get; private set; }

        /// <summary>
        /// Whether this type is implemented in a C#/CLR assembly
        /// </summary>
        [DataMember]
        internal bool IsAssemblyType { get; private set; }

        /// <summary>
        /// Whether this is a Table Type
        /// </summary>
        [DataMember]
        internal bool IsTableType { get; private set; }

        /// <summary>
        /// Whether this is a complex type like SqlIP... Struct, UserDefinedScalarType
        /// </summary>
        [DataMember]
        internal bool IsComplexType { get; private set; }
    }
}
