/*
 * A distribution group entity tied to a parent entity and an index id, holding a list of
 * distribution items; its only reported dependency is the parent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    internal class DistributionGroupInfo : EntityInfo
    {
        private List<DistributionItemInfo> distributionItems = new List<DistributionItemInfo>();

        internal DistributionGroupInfo(Guid version,
            DdlName name,
            DdlNameWithType parent,
            int indexId)
            : base(version, name)
        {
            this.ParentName = parent;
            // Creation time is taken in UTC when the object is built rather than supplied by the
            // caller.
            this.CreateTime = DateTime.UtcNow;
            this.IndexId = indexId;
        }

        [DataMember]
        internal List<DistributionItemInfo> DistributionItems
        {
            get
            {
                return distributionItems;
            }

            set
            {
                // Assigning null stores an empty list instead, so a value read back after a set is
                // never null.
                distributionItems = value == null
                    ? new List<DistributionItemInfo>()
                    : value;
            }
        }

        [DataMember]
        internal DdlNameWithType ParentName { get; set; }

        [DataMember]
        internal int IndexId { get; set; }

        [DataMember]
        internal string StreamName { get; set; }

        [DataMember]
        internal DateTime CreateTime { get; set; }

        internal override IEnumerable<DdlNameWithType> GetDependencies()
        {
            return new List<DdlNameWithType> { ParentName };
        }
    }
}
