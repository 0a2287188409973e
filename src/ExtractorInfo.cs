/*
 * An extractor operator entity that adds a single flag for atomic file processing to the
 * user-defined operator base.
 */
using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    internal class ExtractorInfo : UserDefinedOperatorInfo
    {
        [DataMember]
        public bool AtomicFileProcessing { get; set; }

        internal ExtractorInfo(Guid version, DdlName name)
            : base(version, name)
        { }

    }
}
