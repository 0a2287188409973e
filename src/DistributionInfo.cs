/*
 * Describes how rows are distributed: a distribution type code, ordered key columns each with a
 * sort direction, and partition counts, with DeepEquals giving the structural comparison that
 * IndexInfo uses.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    public class DirectedColumnInfo : IDeepEquatable<DirectedColumnInfo>
    {
        internal DirectedColumnInfo(string name, bool descending)
        {
            this.Name = name;
            this.Descending = descending;
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool Descending { get; set; }

        public bool DeepEquals(DirectedColumnInfo other)
        {
            // Requires a non-null Name on this instance; the name comparison is ordinal and
            // case-sensitive.
            return this.Name.Equals(other.Name) && this.Descending == other.Descending;
        }
    }

    [DataContract]
    [Serializable]
    public class DistributionInfo : IDeepEquatable<DistributionInfo>
    {
        /// <summary>
        /// Known values for Type; the constructor does not apply DefaultPartitionCount and leaves
        /// Count at 0.
        /// </summary>
        public const int HashType = 2;
        public const int RangeType = 5;
        public const int RoundRobin = 6;
        public const int DirectHashType = 17;
        public const int DefaultPartitionCount = 25;

        internal DistributionInfo(int typ, List<DirectedColumnInfo> keys)
        {
            this.Type = typ;
            this.Keys = keys;
            this.Count = 0;
            this.DynamicCount = 0;
        }

        [DataMember]
        public int Type { get; set; }

        [DataMember]
        public List<DirectedColumnInfo> Keys { get; set; }

        [DataMember]
        public int Count { get; set; }

        [DataMember]
        public int DynamicCount { get; set; }

        public bool DeepEquals(DistributionInfo other)
        {
            // DynamicCount is left out, so distributions differing only there are deep-equal; keys
            // must match pairwise in the same order.
            return other != null && this.Type == other.Type
               && this.Keys.DeepSequenceEqual(other.Keys)
               && this.Count == other.Count ;
        }
    }
}
