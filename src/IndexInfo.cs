/*
 * Describes an index: key columns with directions, covered columns, distribution, partition
 * function and keys, and flags, with DeepEquals testing structural equivalence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    public class IndexInfo : IDeepEquatable<IndexInfo>
    {
        /// <summary>
        /// The constructor starts IndexId at InvalidId (-1); HeapId and ClusteredId name the ids 0
        /// and 1.
        /// </summary>
        public const int InvalidId = -1;
        public const int HeapId = 0;
        public const int ClusteredId = 1;

        internal IndexInfo(string name,
            List<DirectedColumnInfo> keys,
            List<string> columns,
            DistributionInfo distributionInfo,
            Guid partitionFunction,
            List<string> partitionKeyList,
            bool isUnique)
        {
            this.Name = name;
            this.IndexKeys = keys;
            this.Columns = columns;
            this.DistributionInfo = distributionInfo;
            this.PartitionFunction = partitionFunction;
            // A null partition key list becomes empty so that DeepEquals can pass it to Except.
            this.PartitionKeyList = partitionKeyList == null ? new List<string>() : partitionKeyList;
            this.IndexId = InvalidId;
            this.IsUnique = isUnique;
        }


        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public List<DirectedColumnInfo> IndexKeys { get; set; }

        [DataMember]
        public List<string> Columns { get; set; }

        [DataMember]
        public DistributionInfo DistributionInfo { get; set; }

        [DataMember]
        public Guid PartitionFunction { get; set; }

        [DataMember]
        public List<string> PartitionKeyList { get; set; }

        [DataMember]
        public bool IsColumnstore { get; set; }

        [DataMember]
        public int IndexId { get; set; }

        [DataMember]
        public bool IsUnique { get; set; }

        public bool DeepEquals(IndexInfo other)
        {
            // Name, PartitionFunction and IsColumnstore are not compared. Columns are compared in
            // order after removing partition keys, and Except also drops duplicates: Columns [a,
            // a, b, p] with partition keys [p] reduce to [a, b].
            return this.IndexId == other.IndexId 
                && this.IndexKeys.DeepSequenceEqual(other.IndexKeys) 
                && this.Columns.Except(this.PartitionKeyList).SequenceEqual(other.Columns.Except(other.PartitionKeyList))
                && this.DistributionInfo.DeepEquals(other.DistributionInfo)
                && (this.IsUnique.Equals(other.IsUnique));
        }
    }
}
