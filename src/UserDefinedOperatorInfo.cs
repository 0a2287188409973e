/*
 * Abstract base shared by operator entities such as extractors, appliers and combiners, adding
 * nothing to UserDefinedEntityInfo.
 */
using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    internal abstract class UserDefinedOperatorInfo : UserDefinedEntityInfo
    {
        internal UserDefinedOperatorInfo(Guid version, DdlName name) : base(version, name) { }
    }
}
