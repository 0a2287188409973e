/*
 * An applier operator entity that adds no data to the user-defined operator base.
 */
using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    internal class ApplierInfo : UserDefinedOperatorInfo
    {
        internal ApplierInfo(Guid version, DdlName name) : base(version, name) { }
    }
}
