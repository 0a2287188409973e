using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    [DataContract]
    internal class UserDefinedTypeInfo : ScalarTypeInfo
    {
        /// <summary>
        /// CSharpName is null for these types; only the full name is stored. Family "C#" and system
        /// type id 240 mark assembly-backed types.
        /// </summary>
        public UserDefinedTypeInfo(System.Guid version, DdlName name, string fullCSharpName, string cppClrName, EntityId assembly)
            : base(version, name, null, fullCSharpName, true, true, false, false)
        {
            Assembly = assembly;
            CppClrName = cppClrName;
            TypeFamily = "C#"; 
            SystemTypeId = 240;
        }

        /// <summary>
        /// Assembly that declares the type
        /// </summary>
        [DataMember]
        internal EntityId Assembly { get; private set; }

        /// <summary>
        /// Cpp/CLR name of the type
        /// </summary>
        [DataMember]
        internal string CppClrName { get; private set; }

        /// <summary>
        /// the formatter name and assembly if there is one for this UDT.
        /// </summary>
        [DataMember]
        public UserDefinedTypeFormatterInfo Formatter { get; set; }

        /// <summary>
        /// A UDT depends on the assembly that declares it. Assembly must not be null.
        /// </summary>
        internal override IEnumerable<DdlNameWithType> GetDependencies()
        {
            return base.GetDependencies().Concat(
                new DdlNameWithType[] {
                    new DdlNameWithType(Assembly.Name, typeof(AssemblyInfo))
                });
        }
    }
}
