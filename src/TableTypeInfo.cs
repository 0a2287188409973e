/*
 * Defines a table type named by a three-part DdlName, with its columns as a list of name and type
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Table Type definition
    /// </summary>
    [DataContract]
    internal class TableTypeInfo : TypeInfo
    {
        /// <summary>
        /// For parts db, dbo and T, the C# name is "T" and the full name is "db.dbo.T". The flags
        /// mark the type as user-defined and a table type, not assembly-based and not complex.
        /// </summary>
        internal TableTypeInfo(Guid version, DdlName name, List<TypeFieldInfo> columns)
            : base(version, name, name.ThirdPart, string.Format("{0}.{1}.{2}", name.FirstPart, name.SecondPart, name.ThirdPart), true, false, true, false)
        {
            // Stored as given, with no null check.
            Columns = columns;
            // Set after the base constructor runs, because TypeInfo's constructor does not take a
            // family.
            TypeFamily = "SQLIP";
        }

        /// <summary>
        /// Public members
        /// </summary>
        [DataMember]
        internal List<TypeFieldInfo> Columns { get; set; }

    }
}
