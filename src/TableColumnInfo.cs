using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Column name and type for a Table
    /// </summary>
    [Serializable]
    [DataContract]
    public class TableColumnInfo : IDeepEquatable<TableColumnInfo>
    {
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="name">The name of the column</param>
        /// <param name="typ">The type of the column</param>
        public TableColumnInfo(string name, string typ)
        {
            // Name and type are stored as given. DeepEquals needs both to be non-null.
            this.Name = name;
            this.Type = typ;
        }

        /// <summary>
        /// Retrieves a String that represents the information about the current instance
        /// </summary>
        public override string ToString()
        {
            // Formats as, for example, "'[Id] int'", which is meant for messages.
            return string.Format(
                "'[{0}] {1}'", this.Name, this.Type);
        }

        /// <summary>
        /// Column name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Column type
        /// </summary>
        [DataMember]
        public string Type { get; set; }

        /// <summary>
        /// Check value equality with another object
        /// </summary>
        public bool DeepEquals(TableColumnInfo other)
        {
            // Ordinal, case-sensitive comparison. It throws if this Name, this Type or other is
            // null.
            return Name.Equals(other.Name) && Type.Equals(other.Type);
        }

    }
}
