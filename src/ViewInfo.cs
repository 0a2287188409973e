using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Definition of a Scope View
    /// </summary>
    [Serializable]
    [DataContract]
    internal class ViewInfo : EntityInfo
    {
        internal ViewInfo(Guid version, DdlName name, string definition) :
            this(version, name, definition, null)
        {
        }

        /// <summary>
        /// A null columns list becomes empty, so Columns is never null.
        /// </summary>
        internal ViewInfo(Guid version, DdlName name, string definition, List<TableColumnInfo> columns)
            : base(version, name)
        {
            Definition = definition;
            Columns = (columns == null) ? new List<TableColumnInfo>() : columns;
        }

        /// <summary>
        /// Definition of the view
        /// </summary>
        [DataMember]
        internal string Definition { get; private set; }

        /// <summary>
        /// List of columns of the table the view represents
        /// </summary>
        [DataMember]
        internal List<TableColumnInfo> Columns { get; private set; }
    }

}
