/*
 * Defines a processor, which adds nothing beyond what UserDefinedOperatorInfo provides.
 */
using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Definition of a Processor
    /// </summary>
    [Serializable]
    [DataContract]
    internal class ProcessorInfo : UserDefinedOperatorInfo
    {
        /// <summary>
        /// Passes only the version and name to the base.
        /// </summary>
        internal ProcessorInfo(Guid version, DdlName name)
            : base(version, name)
        {
        }
    }
}
