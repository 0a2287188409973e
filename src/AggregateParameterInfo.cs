/*
 * Holds one named parameter of an aggregate, with its type kept as a type name string rather than
 * a resolved type.
 */
using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    public class AggregateParameterInfo
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string TypeName { get; set; }

        internal AggregateParameterInfo(string name, string typeName)
        {
            Name = name;
            TypeName = typeName;
        }
    }
}
