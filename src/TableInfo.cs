using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Revision for Table.
    /// </summary>
    [Serializable]
    [DataContract]
    internal class TableInfo : EntityInfo
    {
        /// <summary>
        /// Every table starts with empty index and partition-key lists. A table with no indexes
        /// counts as a stub.
        /// </summary>
        internal TableInfo(Guid version, DdlName name, List<TableColumnInfo> columnList)
            : base(version, name)
        {
            ColumnList = columnList;
            IndexList = new List<IndexInfo>();
            PartitionKeyList = new List<string>();
        }

        internal TableInfo(Guid version,
            DdlName name,
            List<TableColumnInfo> columnList,
            List<String> partition,
            DistributionInfo distributionInfo)
            : this(version, name, columnList)
        {
            this.DistributionInfo = distributionInfo;
            // A null partition list leaves the keys empty. The keys are copied into the table's
            // own list, not shared with the caller.
            if (partition != null)
            {
                this.PartitionKeyList.AddRange(partition);
            }
        }

        /// <summary>
        /// List of all columns
        /// </summary>
        [DataMember]
        internal List<TableColumnInfo> ColumnList { get; set; }

        /// <summary>
        /// List of indexes on the table
        /// </summary>
        [DataMember]
        internal List<IndexInfo> IndexList { get; set; }

        /// <summary>
        /// External info.
        /// </summary>
        [DataMember]
        internal TableExternalInfo ExternalTable { get; set; }

        /// <summary>
        /// External tables also depend on their data source. Internal tables report only the base
        /// dependencies.
        /// </summary>
        internal override IEnumerable<DdlNameWithType> GetDependencies()
        {
            if (ExternalTable == null)
            {
                return base.GetDependencies();
            }

            return base.GetDependencies().Concat(
                new DdlNameWithType[]
                {
                    new DdlNameWithType(ExternalTable.DataSource.Name, typeof(ExternalDataSourceInfo))
                });
        }

        /// <summary>
        /// Distribution information, including partitioning and bucketing.
        /// </summary>
        [DataMember]
        internal DistributionInfo DistributionInfo { get; set; }

        /// <summary>
        /// Table's partition key
        /// </summary>
        [DataMember]
        internal List<String> PartitionKeyList { get; set; }

        /// <summary>
        /// A stub is a table with no indexes yet added. This requires IndexList to be non-null,
        /// which matters if it was left unset.
        /// </summary>
        internal bool IsStub()
        {
            return IndexList.Count == 0;
        }

        internal void AddIndex(IndexInfo index)
        {
            IndexList.Add(index);
        }

        internal bool IsExternal()
        {
            return this.ExternalTable != null;
        }

        internal bool HasClusteredColumnstoreIndex()
        {
            // The clustered index is treated as the table's primary row index. Only the first such
            // index is checked.
            var rowIndex = this.IndexList.Where(x => x.IndexId == IndexInfo.ClusteredId);
            return rowIndex.Any() && rowIndex.First().IsColumnstore;
        }
    }
}
