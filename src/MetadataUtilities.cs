/*
 * Holds the known-type lists and serializers for metadata jobs and entities. One shared XML
 * serializer reads and writes MetadataJob, while ToJson builds and caches one JSON serializer per
 * runtime type; both receive every known operation and entity type so polymorphic members can be
 * written and read. DeepSequenceEqual is the extension that compares lists element by element for
 * IDeepEquatable types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    internal static class MetadataUtilities
    {
        internal static readonly Type[] MetadataJobKnownOperations = new[]
        {
            typeof (CreateEntityOperation),
            typeof (AlterEntityOperation),
            typeof (DropEntityOperation),
            typeof (AssertEntityExistsOperation),
            typeof (AssertEntityDoesntExistOperation)
        };

        internal static readonly Type[] MetadataJobKnownEntityTypes = new[]
        {
            typeof (DatabaseInfo),
            typeof (SchemaInfo),
            typeof (PartitionInfo),
            typeof (TableInfo),
            typeof (TvfInfo),
            typeof (ProcInfo),
            typeof (ViewInfo),
            typeof (StructTypeInfo),
            typeof (TableTypeInfo),
            typeof (UserDefinedTypeInfo),
            typeof (AssemblyInfo),
            typeof (ExternalDataSourceInfo),
            typeof (ExtractorInfo),
            typeof (OutputterInfo),
            typeof (ProcessorInfo),
            typeof (ApplierInfo),
            typeof (ReducerInfo),
            typeof (CombinerInfo),
            typeof(AggregateInfo),
            typeof(StatisticsInfo),
            typeof(CredentialInfo),
            typeof(DistributionGroupInfo),
            typeof(DistributionItemInfo),
            typeof(DistributionInfo)
            };

        private static readonly DataContractSerializer metadataSerializer = new DataContractSerializer(typeof(MetadataJob), MetadataJobKnownTypes());

        private static Type[] MetadataJobKnownTypes()
        {
            // Operation types come first, then entity types, and a new array is built on each
            // call.
            return MetadataJobKnownOperations.Concat(MetadataJobKnownEntityTypes).ToArray();
        }

        /// <summary>
        /// Caches one serializer per runtime type; ToJson locks it, as jobs may be logged from
        /// several threads at once.
        /// </summary>
        private static readonly Dictionary<Type, System.Runtime.Serialization.Json.DataContractJsonSerializer> JsonSerializers = new Dictionary<Type, System.Runtime.Serialization.Json.DataContractJsonSerializer>();

        internal static string ToJson(object metadataObject)
        {
            var type = metadataObject.GetType();
            System.Runtime.Serialization.Json.DataContractJsonSerializer jsonSerializer;
            // The lock covers only the cache lookup and insertion; serialization itself runs
            // outside it.
            lock (JsonSerializers)
            {
                if (!JsonSerializers.TryGetValue(type, out jsonSerializer))
                {
                    jsonSerializer =
                        JsonSerializers[type] =
                            new System.Runtime.Serialization.Json.DataContractJsonSerializer(type, MetadataJobKnownTypes());
                }
            }
            var stream = new MemoryStream();
            jsonSerializer.WriteObject(stream, metadataObject);
            // Rewinds the stream so the reader starts at the written JSON rather than at its end.
            stream.Position = 0;
            return new StreamReader(stream).ReadToEnd();
        }

        internal static void SerializeJob(System.Xml.XmlWriter writer, MetadataJob job)
        {
            metadataSerializer.WriteObject(writer, job);
        }

        internal static MetadataJob DeserializeFromXml(string s)
        {
            using (var xmlReader = System.Xml.XmlReader.Create(new StringReader(s)))
            {
                return metadataSerializer.ReadObject(xmlReader) as MetadataJob;
            }
        }

        internal static bool DeepSequenceEqual<T>(this IEnumerable<T> i, IEnumerable<T> j) where T : IDeepEquatable<T>
        {

            // Non-collections are materialized once so that Count and Zip do not enumerate a lazy
            // sequence twice.
            var seq1 = i as ICollection<T> ?? i.ToList();
            var seq2 = j as ICollection<T> ?? j.ToList();

            // The count check matters because Zip stops at the shorter sequence: [x] against [x,
            // y] would otherwise yield a single true and pass. Two empty sequences compare equal.
            return seq1.Count == seq2.Count && seq1.Zip(seq2, (a, b) => a.DeepEquals(b)).All(x => x);
        }
    }
}
