/*
 * Abstract base for named parameters; the KnownType attributes let a data contract serializer read
 * the three listed subclasses wherever a ParameterInfo is declared.
 */
using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    [KnownType(typeof(ScalarParameterInfo))]
    [KnownType(typeof(InlineTableParameterInfo))]
    [KnownType(typeof(NamedTableParameterInfo))]
    public abstract class ParameterInfo : IDeepEquatable<ParameterInfo>
    {
        public ParameterInfo(string name)
        {
            Name = name;
        }

        [DataMember]
        public string Name { get; set; }

        public bool DeepEquals(ParameterInfo other)
        {
            // Only names are compared, so the subclass and its contents are ignored.
            return string.Equals(this.Name, other.Name);
        }
    }
}
