/*
 * Holds a job guid and name that MetadataJob serializes.
 */
using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    [DataContract]
    class ScopeJobInfo
    {
        /// <summary>
        /// Used by MetadataJob's two-argument constructor, so such a job carries Guid.Empty and an
        /// empty name.
        /// </summary>
        internal ScopeJobInfo()
            : this(Guid.Empty, String.Empty)
        {
        }

        /// <summary>
        /// Neither value is validated.
        /// </summary>
        internal ScopeJobInfo(Guid jobGuid, String jobName)
        {
            this.JobGuid = jobGuid;
            this.JobName = jobName;
        }
        /// <summary>
        /// Scope job guid
        /// </summary>
        [DataMember]
        public Guid JobGuid { get; set; }

        /// <summary>
        /// Script name
        /// </summary>
        [DataMember]
        public String JobName { get; set; }
    }
}
