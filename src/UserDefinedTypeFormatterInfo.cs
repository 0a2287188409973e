/*
 * Names a formatter for a user-defined type by its C# name, its Cpp/CLR name and the assembly that
 * holds it. UserDefinedTypeInfo uses it as its optional Formatter.
 */
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Represents the information for a user defined type formatter.
    /// </summary>
    [DataContract]
    internal class UserDefinedTypeFormatterInfo
    {
        /// <summary>
        /// All three values are stored without null checks.
        /// </summary>
        public UserDefinedTypeFormatterInfo(string csharpName, string cppClrName, EntityId assembly)
        {
            CSharpName = csharpName;
            CppClrName = cppClrName;
            Assembly = assembly;
        }

        [DataMember]
        public string CSharpName { get; private set; }

        /// <summary>
        /// Unlike the other two members, this getter is internal.
        /// </summary>
        [DataMember]
        internal string CppClrName { get; private set; }

        [DataMember]
        public EntityId Assembly { get; private set; }
    }
}
