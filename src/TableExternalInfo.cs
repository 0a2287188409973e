using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Information about an external table.
    /// </summary>
    [Serializable]
    [DataContract]
    public class TableExternalInfo
    {
        /// <summary>
        /// The DataSource that connects to this table.
        /// </summary>
        [DataMember]
        public EntityId DataSource { get; set; }

        /// <summary>
        /// The name of the remote table the data is being read from.
        /// </summary>
        [DataMember]
        public string TableName { get; set; }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="dataSource">the data source</param>
        /// <param name="tableName">the table name</param>
        public TableExternalInfo(EntityId dataSource, string tableName)
        {
            // Both values are stored unchecked. GetDependencies on the owning table reads
            // DataSource.Name, so DataSource must not be null.
            DataSource = dataSource;
            TableName = tableName;
        }
    }
}
