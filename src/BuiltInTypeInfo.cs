using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Definition of a scalar type built into SCOPE server
    /// </summary>
    [Serializable]
    [DataContract]
    internal class BuiltInTypeInfo : ScalarTypeInfo
    {
        /// <summary>
        /// Built-in types pass false for the user-defined, assembly, table-type and complex flags.
        /// </summary>
        internal BuiltInTypeInfo(Guid version, DdlName name, string csharpName, string fullCSharpName)
            : base(version, name, csharpName, fullCSharpName, false, false, false, false)
        {
        }
    }
}
