/*
 * Maps metadata entity classes to display names and builds slash-separated folder paths under
 * which those entities are stored. Each nesting level adds its folder name and the entity's
 * version, so paths for entities inside a schema repeat the database and schema segments first.
 * Folder names are the display names with spaces removed. It also picks a metadata mount point
 * from the cluster name.
 */
namespace Scope.Metadata.Contract
{
    using System;
    using System.Collections.Generic;

    internal static class DdlUtilities
    {
        /// <summary>
        /// Keyed by exact runtime type, so a subclass that is not listed here is not found. Several
        /// types share the name "type", so their folders share a name too. This field must stay
        /// above the folder fields below, because static initializers run in textual order and
        /// those fields read this dictionary.
        /// </summary>
        private static readonly IDictionary<Type, string> typeNames = new Dictionary<Type, string>
        {
            { typeof(DatabaseInfo), "database" },
            { typeof(SchemaInfo), "schema" },
            { typeof(AssemblyInfo), "assembly" },
            { typeof(AggregateInfo), "aggregate" },
            { typeof(ExternalDataSourceInfo), "data source" },
            { typeof(TableInfo), "table" },
            { typeof(StructTypeInfo), "type" },
            { typeof(TableTypeInfo), "table type" },
            { typeof(UserDefinedTypeInfo), "type" },
            { typeof(BuiltInTypeInfo), "type" },
            { typeof(TypeInfo), "type" },
            { typeof(TvfInfo), "table valued function" },
            { typeof(ProcInfo), "procedure" },
            { typeof(ViewInfo), "view" },
            { typeof(ExtractorInfo), "extractor" },
            { typeof(ProcessorInfo), "processor" },
            { typeof(ApplierInfo), "applier" },
            { typeof(ReducerInfo), "reducer" },
            { typeof(CombinerInfo), "combiner" },
            { typeof(OutputterInfo), "outputter" },
            { typeof(PartitionInfo), "partition" },
            { typeof(StatisticsInfo), "statistics" },
            { typeof(CredentialInfo), "credential" },
            { typeof(DistributionGroupInfo), "distribution group" },
            { typeof(DistributionItemInfo), "distribution item" }
        };

        internal static readonly string DatabasesFolder = GetEntityTypeFolderName<DatabaseInfo>();

        private static readonly string SchemasFolder = GetEntityTypeFolderName<SchemaInfo>();

        /// <summary>
        /// Compared ignoring case under the invariant culture, so any casing of a listed name
        /// matches.
        /// </summary>
        private static readonly ISet<string> clustersUsingOldMetadataMountPoint = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase)
        {
            "alpha-cluster-a",
            "beta-cluster-b",
            "gamma-cluster-c",
        };

        private const string FolderSeparator = "/";

        public static string GetMetadataMountPoint(string cosmosClusterName)
        {
            // Listed clusters get "test" and every other name gets "catalog".
            return clustersUsingOldMetadataMountPoint.Contains(cosmosClusterName) ? "test" : "catalog";
        }

        /// <summary>
        ///     Gets the path to the folder where the metadata objects are materialized.
        /// </summary>
        internal static string GetFirstLevelFolderPath<T>(
            string rootFolder,
            T firstLevelEntity) where T : EntityInfo
        {
            // Yields root/folder/version; for example, a DatabaseInfo whose version prints as 3
            // under root r gives r/database/3.
            return BuildPath(rootFolder, GetEntityTypeFolderName<T>(), firstLevelEntity.Version.ToString());
        }

        /// <summary>
        ///     Gets the path to the folder where the metadata objects are materialized.
        /// </summary>
        internal static string GetSecondLevelFolderPath<T>(
            string rootFolder,
            DatabaseInfo database,
            T secondLevelEntity) where T : EntityInfo
        {
            return BuildPath(
                rootFolder,
                DatabasesFolder, database.Version.ToString(),
                GetEntityTypeFolderName<T>(), secondLevelEntity.Version.ToString());
        }

        /// <summary>
        ///     Gets the path to the folder where the metadata objects are materialized.
        /// </summary>
        internal static string GetThirdLevelFolderPath<T>(
            string rootFolder,
            DatabaseInfo database,
            SchemaInfo schema,
            T thirdLevelEntity) where T : EntityInfo
        {
            // For example, root r, database version 3, schema version 5 and a TableTypeInfo with
            // version 7 give r/database/3/schema/5/tabletype/7.
            return BuildPath(
                rootFolder,
                DatabasesFolder, database.Version.ToString(),
                SchemasFolder, schema.Version.ToString(),
                GetEntityTypeFolderName<T>(), thirdLevelEntity.Version.ToString());
        }

        /// <summary>
        ///     true if the metadata entity is a database or a schema, i.e. it is a container for other ddl entities.
        /// </summary>
        internal static bool IsEntityContainer(EntityInfo entity)
        {
            return entity is DatabaseInfo || entity is SchemaInfo;
        }

        internal static string GetEntityTypeName(Type type)
        {
            string typeName;
            if (typeNames.TryGetValue(type, out typeName))
            {
                return typeName;
            }

            // Unlisted types, including subclasses of listed ones, fail here rather than falling
            // back to a default name.
            throw new ArgumentException("Unexpected type: " + type.Name);
        }

        internal static string BuildPath(params string[] parts)
        {
            // Parts are joined as given, with no trimming, so an empty part or one already ending
            // in a slash yields a doubled separator.
            return string.Join(FolderSeparator, parts);
        }

        internal static string GetEntityTypeFolderName<T>() where T : EntityInfo
        {
            // Spaces are removed so that multi-word names form a single path segment; for example,
            // "table valued function" becomes tablevaluedfunction.
            return GetEntityTypeName(typeof (T)).Replace(" ", string.Empty);
        }
    }
}
