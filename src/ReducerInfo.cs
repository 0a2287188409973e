using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Definition of a Reducer
    /// </summary>
    [Serializable]
    [DataContract]
    internal class ReducerInfo : UserDefinedOperatorInfo
    {
        /// <summary>
        /// Reducer definition. IsRecursive defaults to false unless a caller sets it.
        /// </summary>
        internal ReducerInfo(Guid version, DdlName name)
            : base(version, name)
        {
        }

        /// <summary>
        /// Optional flag indicating whether the Reducer supports operation in recursive mode
        /// </summary>
        [DataMember]
        public bool IsRecursive { get; set; }
    }
}
