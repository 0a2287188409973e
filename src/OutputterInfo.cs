using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Definition of a Outputter
    /// </summary>
    [Serializable]
    [DataContract]
    internal class OutputterInfo : UserDefinedOperatorInfo
    {
        /// <summary>
        /// Outputter definition. AtomicFileProcessing defaults to false until a caller sets it.
        /// </summary>
        internal OutputterInfo(Guid version, DdlName name) :
            base(version, name)
        {
        }

        /// <summary>
        /// Create one file per input file
        /// </summary>
        [DataMember]
        public bool AtomicFileProcessing { get; set; }
    }
}
