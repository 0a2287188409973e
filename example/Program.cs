/*
 * Builds a database, a schema, a partitioned and hash-distributed table with a clustered index, an
 * assembly and a user-defined type that refers to that assembly. It then wraps seven operations
 * (two asserts, three creates, an alter and a drop) in a MetadataJob together with storage paths
 * and job info. The job is written as indented XML by MetadataUtilities.SerializeJob and printed.
 * DeserializeFromXml reads it back, and the loop prints each operation with the name of the entity
 * it touches. Last, it prints the table's storage folder and the dependencies the type reports.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Scope.Metadata.Contract.Example
{
    /// <summary>
    /// Builds a metadata job the way a compiler does, writes it as XML and reads it back.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            const string server = "myaccount";
            // All names share one server; the part count sets the level: two parts for a database,
            // three for a schema, four for objects inside a schema.
            var database = new DatabaseInfo(Guid.NewGuid(), new DdlName(server, "sales"));
            var schema = new SchemaInfo(Guid.NewGuid(), new DdlName(server, "sales", "dbo"));

            var keys = new List<DirectedColumnInfo> { new DirectedColumnInfo("OrderId", false) };
            // The same key list serves as distribution key here and as index key below, so the
            // index and the table agree on how rows are spread.
            var distribution = new DistributionInfo(DistributionInfo.HashType, keys) { Count = DistributionInfo.DefaultPartitionCount };
            var table = new TableInfo(
                Guid.NewGuid(),
                new DdlName(server, "sales", "dbo", "Orders"),
                new List<TableColumnInfo> { new TableColumnInfo("OrderId", "long"), new TableColumnInfo("Region", "string"), new TableColumnInfo("Location", "Geo.Point") },
                new List<string> { "Region" },
                distribution);
            // IndexId = ClusteredId marks this index as clustered. It reuses the table's
            // distribution and its copied PartitionKeyList, so the index is laid out the same way
            // as the table.
            table.AddIndex(new IndexInfo("cix_Orders", keys, new List<string> { "OrderId", "Region", "Location" }, distribution, Guid.Empty, table.PartitionKeyList, false) { IndexId = IndexInfo.ClusteredId });

            var assembly = new AssemblyInfo(Guid.NewGuid(), new DdlName(server, "sales", "dbo", "Geo"))
            {
                ClrName = "Geo, Version=1.0.0.0",
                IsUserDefined = true,
                Files = new[] { new AssemblyFileInfo(AssemblyFileInfo.FileType.ASSEMBLY, "Geo.dll", "assemblies/Geo.dll") }
            };
            // The type refers to the assembly through EntityId.OfEntity, which carries the
            // assembly's name and version; GetDependencies later reports that assembly.
            var point = new UserDefinedTypeInfo(Guid.NewGuid(), new DdlName(server, "sales", "dbo", "Point"), "Geo.Point", "Geo::Point", EntityId.OfEntity(assembly));
            var oldView = new ViewInfo(Guid.NewGuid(), new DdlName(server, "sales", "dbo", "OldOrders"), "SELECT * FROM Orders");

            // Reading back keeps this order. Both asserts come before any change, and the assembly
            // and type are created before the table whose Location column uses Geo.Point.
            var operations = new List<MetadataOperation>
            {
                new AssertEntityExistsOperation(typeof(DatabaseInfo), EntityId.OfEntity(database)),
                new AssertEntityDoesntExistOperation(typeof(TableInfo), table.Name),
                new CreateEntityOperation(assembly),
                new CreateEntityOperation(point),
                new CreateEntityOperation(table),
                new AlterEntityOperation(EntityId.OfEntity(schema), new SchemaInfo(Guid.NewGuid(), schema.Name), false),
                new DropEntityOperation(oldView)
            };
            const string dataRoot = "/data/myaccount";
            // The storage info holds the data root, a mount point name derived from the cluster
            // name, and the physical mount path.
            var storageInfo = new MetadataJob.MetadataStorageInfo(dataRoot, DdlUtilities.GetMetadataMountPoint("my-cluster"), "/mnt/catalog");
            var job = new MetadataJob(operations, storageInfo, new ScopeJobInfo(Guid.NewGuid(), "CreateOrders.script"));

            var xml = new StringBuilder();
            // The using block disposes the writer, which flushes its buffered output into the
            // StringBuilder before it is printed and parsed below.
            using (var writer = XmlWriter.Create(xml, new XmlWriterSettings { Indent = true }))
            {
                MetadataUtilities.SerializeJob(writer, job);
            }
            Console.WriteLine(xml);

            Console.WriteLine();
            Console.WriteLine("Operations read back:");
            foreach (var operation in MetadataUtilities.DeserializeFromXml(xml.ToString()).OperationsSequence)
            {
                // Each operation type keeps its entity differently. An alter reports the name of
                // the new entity, an existence assert reports the name inside its EntityId, and
                // the does-not-exist assert has only a name. Any other operation type prints with
                // a null name.
                DdlName name = operation switch
                {
                    CreateEntityOperation create => create.Entity.Name,
                    AlterEntityOperation alter => alter.NewEntity.Name,
                    DropEntityOperation drop => drop.Entity.Name,
                    AssertEntityExistsOperation exists => exists.Entity.Name,
                    AssertEntityDoesntExistOperation doesntExist => doesntExist.Name,
                    _ => null
                };
                Console.WriteLine("  {0} {1}", operation.GetType().Name, name);
            }

            // The path nests the table's version folder under the database version and schema
            // version folders below dataRoot.
            Console.WriteLine("Table folder: " + DdlUtilities.GetThirdLevelFolderPath(dataRoot, database, schema, table));
            // For this type the loop prints a single line, for the Geo assembly, typed as
            // AssemblyInfo.
            foreach (var dependency in point.GetDependencies())
            {
                Console.WriteLine("Type {0} depends on {1} {2}", point.Name.ThirdPart, dependency.Type.Name, dependency.Name);
            }
        }
    }
}
