using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Revision for Partition.
    /// </summary>
    [Serializable]
    [DataContract]
    internal class PartitionInfo : EntityInfo, ICloneable
    {
        internal PartitionInfo(
            Guid version,
            DdlName partitionName,
            DdlName parentName,
            Int32 indexId,
            List<string> label)
            : base(version, partitionName)
        {
            // The labels list is kept as passed, not copied, and may be null.
            ParentName = parentName;
            IndexId = indexId;
            Label = label;
        }

        /// <summary>
        /// DdlName of the parent of the Partition
        /// </summary>
        [DataMember]
        internal DdlName ParentName { get; set; }

        /// <summary>
        /// ID of the Index to which the partition belongs
        /// </summary>
        [DataMember]
        internal Int32 IndexId { get; set; }

        /// <summary>
        /// Partition labels
        /// </summary>
        /// 
        [DataMember]
        internal List<string> Label { get; set; }

        /// <summary>
        /// A partition depends on whatever its base entity depends on, plus its parent table named
        /// by ParentName.
        /// </summary>
        internal override IEnumerable<DdlNameWithType> GetDependencies()
        {
            return base.GetDependencies().Concat(
                new DdlNameWithType[] {
                    new DdlNameWithType(ParentName, typeof(TableInfo))
                });
        }

        public object Clone()
        {
            // A shallow clone: the new partition shares the same Label list instance, so changing
            // the clone's labels also changes the original's.
            return new PartitionInfo(Version, Name, ParentName, IndexId, Label);
        }

    }
}
