/*
 * Bundles an ordered sequence of metadata operations with the storage location and job identity
 * into one serializable job. The nested storage class and both constructors reject null arguments,
 * so a built job always has all three parts. The two-argument constructor fills in an empty job
 * identity. ToString renders the job as JSON through MetadataUtilities.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Represents the metadata job needed to be submitted by SCOPE compiler to DataMigration service
    /// to finish the entire metadata transaction.
    /// </summary>
    [DataContract]
    internal class MetadataJob
    {
        /// <summary>
        /// Encapsulates the information of metadata storage, including data mount point, data root, physical path etc.
        /// </summary>
        [DataContract]
        internal class MetadataStorageInfo
        {
            /// <summary>
            /// Only null is rejected here; empty strings pass and are stored as they are.
            /// </summary>
            internal MetadataStorageInfo(string dataRoot, string mountPointName, string mountPointPhysicalPath)
            {
                if (null == dataRoot)
                {
                    throw new ArgumentNullException("dataRoot");
                }

                if (null == mountPointName)
                {
                    throw new ArgumentNullException("mountPointName");
                }

                if (null == mountPointPhysicalPath)
                {
                    throw new ArgumentNullException("mountPointPhysicalPath");
                }

                DataRoot = dataRoot;
                MountPointName = mountPointName;
                MountPointPhysicalPath = mountPointPhysicalPath;
            }

            [DataMember]
            internal string DataRoot { get; private set; }

            [DataMember]
            internal string MountPointName { get; private set; }

            [DataMember]
            internal string MountPointPhysicalPath { get; private set; }
        }

        /// <summary>
        /// Uses a default ScopeJobInfo, whose guid is Guid.Empty and whose name is an empty string.
        /// </summary>
        internal MetadataJob(IEnumerable<MetadataOperation> operations, MetadataStorageInfo storageInfo)
            : this(operations, storageInfo, new ScopeJobInfo())
        {
        }

        internal MetadataJob(IEnumerable<MetadataOperation> operations, MetadataStorageInfo storageInfo, ScopeJobInfo jobInfo)
        {
            // An empty operation sequence is accepted; only null fails.
            if (null == operations)
            {
                throw new ArgumentNullException("operations");
            }

            if (null == storageInfo)
            {
                throw new ArgumentNullException("storageInfo");
            }

            if (null == jobInfo)
            {
                throw new ArgumentNullException("jobInfo");
            }

            // The sequence reference is stored as given and is not enumerated here, so a lazy
            // sequence is evaluated only when it is read or serialized.
            this.OperationsSequence = operations;
            this.StorageInfo = storageInfo;
            this.ScopeJobInfo = jobInfo;
        }

        /// <summary>
        /// The Order values make serialization write storage info (10) first, then operations (20),
        /// then job info (30).
        /// </summary>
        [DataMember(Order = 20)]
        internal IEnumerable<MetadataOperation> OperationsSequence { get; private set; }

        [DataMember(Order = 10)]
        internal MetadataStorageInfo StorageInfo { get; private set; }

        /// <summary>
        /// Unlike the other members, this has a setter, so the job identity can be replaced after
        /// construction.
        /// </summary>
        [DataMember(Order = 30)]
        internal ScopeJobInfo ScopeJobInfo { get; set; }

        public override string ToString() { return MetadataUtilities.ToJson(this); }
    }
}
