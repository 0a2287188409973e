/*
 * A combiner operator entity with an optional mode.
 */
using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    internal class CombinerInfo : UserDefinedOperatorInfo
    {
        /// <summary>
        /// Nullable, so an unset mode stays distinct from a mode of zero.
        /// </summary>
        [DataMember]
        public int? Mode { get; set; }

        internal CombinerInfo(Guid version, DdlName name)
            : base(version, name)
        { }

    }
}
