using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Statistics gathered over a parent table. StatData, the timestamps and the creation flags are
    /// filled in after construction.
    /// </summary>
    [Serializable]
    [DataContract]
    class StatisticsInfo : EntityInfo
    {
        internal StatisticsInfo(Guid version, DdlName statname, DdlName parent, string userStatName, List<string> statCols, string path)
            : base(version, statname)
        {
            this.ParentName = parent;
            this.UserStatName = userStatName;
            this.ColNames = statCols;
            this.StatDataPath = path;
            // A new statistic starts unfiltered with an empty filter text, never null. Set both
            // fields together when adding a filter.
            this.HasFilter = false;
            this.FilterDefinition = string.Empty;
        }
        /// <summary>
        /// The statistic name as given by the user, kept apart from the internal DdlName.
        /// </summary>
        [DataMember]
        internal string UserStatName { get; set; }

        /// <summary>
        /// Statistics parent - Input to be analyzed on
        /// </summary>
        [DataMember]
        internal DdlName ParentName { get; set; }

        /// <summary>
        /// Statistics data path - Directory Name 
        /// </summary>
        [DataMember]
        internal string StatDataPath { get; set; }

        /// <summary>
        /// Statistics Data
        /// </summary>
        [DataMember]
        internal Byte[] StatData { get; set; }

        /// <summary>
        /// Statistics Create Time
        /// </summary>
        [DataMember]
        internal DateTime? CreateTime { get; set; }

        /// <summary>
        /// Statistics Update Time
        /// </summary>
        [DataMember]
        internal DateTime? UpdateTime { get; set; }

        /// <summary>
        /// Statistics is user created
        /// </summary>
        [DataMember]
        internal bool IsUserCreated { get; set; }

        /// <summary>
        /// Statistics is auto created
        /// </summary>
        [DataMember]
        internal bool IsAutoCreated { get; set; }

        /// <summary>
        /// Statistics has filter
        /// </summary>
        [DataMember]
        internal bool HasFilter { get; set; }

        /// <summary>
        /// Statistics filter definition
        /// </summary>
        [DataMember]
        internal string FilterDefinition { get; set; }

        /// <summary>
        /// Statistics columns
        /// </summary>
        [DataMember]
        internal List<string> ColNames { get; set; }

        /// <summary>
        /// Unlike other entities, this does not include base.GetDependencies(). The parent table is
        /// the only dependency reported.
        /// </summary>
        internal override IEnumerable<DdlNameWithType> GetDependencies()
        {
            // Statistics exists on only partitioned tables/partition schemes
            // So table-type is appropriate
            return new List<DdlNameWithType> { new DdlNameWithType(ParentName, typeof(TableInfo)) };
        }
    }
}
