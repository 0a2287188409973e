/*
 * Describes one revision of an object by its version, name and kind; it is not marked as a data
 * contract.
 */
using System;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Revision of an entity, could be a snapshot or view
    /// </summary>
    internal class ObjectInfo
    {
        /// <summary>
        /// The members take the implicit values 0 through 15 in declaration order, so inserting or
        /// reordering them changes the number of every later member.
        /// </summary>
        internal enum Type
        {
            Aggregate,
            Partition,
            Table,
            TableValueFunction,
            Procedure,
            View,
            Struct,
            TableType,
            UserDefinedType,
            Extractor,
            Outputter,
            Processor,
            Reducer,
            Combiner,
            Statistics,
            DistributionGroup
        }

        /// <summary>
        /// All three values are fixed at construction because the setters are private.
        /// </summary>
        internal ObjectInfo(
            Guid version,
            DdlName name,
            ObjectInfo.Type type)
        {
            this.Version = version;
            this.Name = name;
            this.ObjectType = type;
        }

        internal Guid Version { get; private set; }
        internal DdlName Name { get; private set; }
        internal ObjectInfo.Type ObjectType { get; private set; }
    }
}
