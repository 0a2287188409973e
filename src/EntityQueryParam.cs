/*
 * Bundles an entity name, an entity type and a flag asking for consumer entities as the parameters
 * of an entity query.
 */
using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    internal class EntityQueryParam
    {
        internal DdlName Name { get; private set; }
        internal Type Type { get; private set; }
        internal bool RequestConsumer { get; private set; }

        /// <summary>
        /// The two-argument form sets RequestConsumer to false.
        /// </summary>
        internal EntityQueryParam(DdlName name, Type type)
        {
            Name = name;
            Type = type;
            RequestConsumer = false;
        }

        internal EntityQueryParam(DdlName name, Type type, bool requestConsumer)
        {
            Name = name;
            Type = type;
            RequestConsumer = requestConsumer;
        }

    }
}
