/*
 * Serializes a job holding one of each operation type to XML, reads it back, and checks that
 * operation order, types and entity fields all survive. The entities cover columns, partitions,
 * distribution, a unique index, every parameter kind and distribution items. Other tests check
 * that the job and storage info reject nulls by parameter name, and that ToString emits
 * data-contract JSON for jobs, operations, entities and entity wrappers with permissions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using Scope.Metadata.Contract.Security;
using Xunit;

namespace Scope.Metadata.Contract.Tests
{
    /// <summary>
    /// The metadata job as XML, and the JSON that jobs, operations and entities print for logs.
    /// </summary>
    public class MetadataJobTests
    {
        private static DdlName Name(string thirdPart)
        {
            return new DdlName("server", "db", "dbo", thirdPart);
        }

        [Fact]
        public void JobRoundTripsThroughXml()
        {
            var database = new DatabaseInfo(Guid.NewGuid(), new DdlName("server", "db"));
            var keys = new List<DirectedColumnInfo> { new DirectedColumnInfo("id", true) };
            var table = new TableInfo(
                Guid.NewGuid(),
                Name("t"),
                new List<TableColumnInfo> { new TableColumnInfo("id", "int"), new TableColumnInfo("region", "string") },
                new List<string> { "region" },
                new DistributionInfo(DistributionInfo.HashType, keys) { Count = 4 });
            // A unique, clustered index with a non-empty Guid, so the round trip also covers the
            // uniqueness flag and the index Guid.
            table.AddIndex(new IndexInfo("ix", keys, new List<string> { "id", "region" }, table.DistributionInfo, Guid.NewGuid(), table.PartitionKeyList, true) { IndexId = IndexInfo.ClusteredId });
            var tableType = new TableTypeInfo(Guid.NewGuid(), Name("tt"), new List<TypeFieldInfo> { new TypeFieldInfo { Name = "a", Type = "int" } });
            var scalar = new ScalarParameterInfo("@s", "int", "1");
            var named = new NamedTableParameterInfo("@n", tableType.Name);
            // The procedure carries one parameter of each kind (scalar with a default, named table
            // type, inline table type), each checked separately after reading back.
            var proc = new ProcInfo(Guid.NewGuid(), Name("p"), "body", new List<ParameterInfo> { scalar, named, new InlineTableParameterInfo("@i", tableType) });
            var group = new DistributionGroupInfo(Guid.NewGuid(), Name("g"), new DdlNameWithType(table.Name, typeof(TableInfo)), 1)
            {
                // This collection initializer adds to the collection the group already holds,
                // which the constructor must have created.
                DistributionItems = { new DistributionItemInfo(new List<string> { "fg" }, "db", "dbo", "t", new List<string> { "0" }, new List<string> { "9" }) }
            };
            // Same name, new version: the alter below replaces the database with a newer version
            // of itself.
            var newDatabase = new DatabaseInfo(Guid.NewGuid(), database.Name);
            var operations = new MetadataOperation[]
            {
                new AssertEntityExistsOperation(typeof(DatabaseInfo), EntityId.OfEntity(database)),
                new AssertEntityDoesntExistOperation(typeof(TableInfo), table.Name),
                new CreateEntityOperation(table),
                new CreateEntityOperation(proc),
                new CreateEntityOperation(group),
                new AlterEntityOperation(EntityId.OfEntity(database), newDatabase, true),
                new DropEntityOperation(tableType)
            };
            var jobInfo = new ScopeJobInfo(Guid.NewGuid(), "job.script");

            var xml = new StringBuilder();
            using (var writer = XmlWriter.Create(xml))
            {
                // Select wraps the array as a plain sequence, so the job is built from an
                // IEnumerable rather than from an array.
                MetadataUtilities.SerializeJob(writer, new MetadataJob(operations.Select(o => o), new MetadataJob.MetadataStorageInfo("root", "catalog", "/mnt"), jobInfo));
            }
            var job = MetadataUtilities.DeserializeFromXml(xml.ToString());

            Assert.Equal(new[] { "root", "catalog", "/mnt" }, new[] { job.StorageInfo.DataRoot, job.StorageInfo.MountPointName, job.StorageInfo.MountPointPhysicalPath });
            Assert.Equal(jobInfo.JobGuid, job.ScopeJobInfo.JobGuid);
            Assert.Equal("job.script", job.ScopeJobInfo.JobName);
            var read = job.OperationsSequence.ToList();
            // The operations come back in the same order and with the same concrete types.
            Assert.Equal(operations.Select(o => o.GetType()), read.Select(o => o.GetType()));

            var exists = (AssertEntityExistsOperation)read[0];
            Assert.Equal(EntityId.OfEntity(database), exists.Entity);
            // TypeName holds the full CLR type name of the entity type.
            Assert.Equal(typeof(DatabaseInfo).FullName, exists.TypeName);
            Assert.Equal(table.Name, ((AssertEntityDoesntExistOperation)read[1]).Name);

            var readTable = (TableInfo)((CreateEntityOperation)read[2]).Entity;
            Assert.Equal(EntityId.OfEntity(table), EntityId.OfEntity(readTable));
            Assert.True(readTable.ColumnList.DeepSequenceEqual(table.ColumnList));
            Assert.Equal(table.PartitionKeyList, readTable.PartitionKeyList);
            Assert.True(readTable.DistributionInfo.DeepEquals(table.DistributionInfo));
            // DeepSequenceEqual compares each index by value, including its partition-aware column
            // rules.
            Assert.True(readTable.IndexList.DeepSequenceEqual(table.IndexList));

            var readProc = (ProcInfo)((CreateEntityOperation)read[3]).Entity;
            Assert.Equal("body", readProc.Definition);
            Assert.True(scalar.DeepEquals((ScalarParameterInfo)readProc.Parameters[0]));
            Assert.True(named.DeepEquals((NamedTableParameterInfo)readProc.Parameters[1]));
            // The inline parameter carries its whole table type, checked here by name and by its
            // single column.
            var inline = (InlineTableParameterInfo)readProc.Parameters[2];
            Assert.Equal("@i", inline.Name);
            Assert.Equal(tableType.Name, inline.TableType.Name);
            Assert.Equal("a", inline.TableType.Columns.Single().Name);

            var readGroup = (DistributionGroupInfo)((CreateEntityOperation)read[4]).Entity;
            Assert.Equal(group.ParentName, readGroup.ParentName);
            // CreateTime also survives the round trip.
            Assert.Equal(group.CreateTime, readGroup.CreateTime);
            Assert.Equal(new[] { "9" }, readGroup.DistributionItems.Single().UpperBound);

            var alter = (AlterEntityOperation)read[5];
            Assert.Equal(EntityId.OfEntity(database), alter.EntityId);
            Assert.Equal(EntityId.OfEntity(newDatabase), EntityId.OfEntity(alter.NewEntity));
            Assert.True(alter.DisposeDataArtifacts);

            var drop = (DropEntityOperation)read[6];
            Assert.Equal(EntityId.OfEntity(tableType), drop.Entity);
            // DisposeDataArtifacts comes back true although only the entity was passed when the
            // drop was built.
            Assert.Equal(typeof(TableTypeInfo).FullName, drop.TypeName);
            Assert.True(drop.DisposeDataArtifacts);
        }

        [Fact]
        public void JobAndStorageInfoRejectNullsByParameterName()
        {
            // Empty strings are accepted; only null is rejected.
            var storageInfo = new MetadataJob.MetadataStorageInfo(string.Empty, string.Empty, string.Empty);
            var operations = new MetadataOperation[0];

            // Each null argument raises ArgumentNullException whose ParamName is the constructor
            // parameter's name.
            Assert.Equal("operations", Assert.Throws<ArgumentNullException>(() => new MetadataJob(null, storageInfo, new ScopeJobInfo())).ParamName);
            Assert.Equal("storageInfo", Assert.Throws<ArgumentNullException>(() => new MetadataJob(operations, null, new ScopeJobInfo())).ParamName);
            Assert.Equal("jobInfo", Assert.Throws<ArgumentNullException>(() => new MetadataJob(operations, storageInfo, null)).ParamName);
            Assert.Equal("dataRoot", Assert.Throws<ArgumentNullException>(() => new MetadataJob.MetadataStorageInfo(null, "m", "p")).ParamName);
            Assert.Equal("mountPointName", Assert.Throws<ArgumentNullException>(() => new MetadataJob.MetadataStorageInfo("r", null, "p")).ParamName);
            Assert.Equal("mountPointPhysicalPath", Assert.Throws<ArgumentNullException>(() => new MetadataJob.MetadataStorageInfo("r", "m", null)).ParamName);

            // Without job info the job gets an empty one: Guid.Empty and an empty name.
            var job = new MetadataJob(operations, storageInfo);
            Assert.Equal(Guid.Empty, job.ScopeJobInfo.JobGuid);
            Assert.Equal(string.Empty, job.ScopeJobInfo.JobName);
        }

        [Fact]
        public void ToStringWritesJsonForLogs()
        {
            var table = new TableInfo(Guid.NewGuid(), Name("t"), new List<TableColumnInfo>());
            var operation = new CreateEntityOperation(table);
            var job = new MetadataJob(new[] { operation }, new MetadataJob.MetadataStorageInfo("root", "m", "p"));
            // EntityInfoEx pairs an entity with a permission and, optionally, with consumer
            // entries that are themselves wrapped entities.
            var consumer = new EntityInfoEx(new ViewInfo(Guid.NewGuid(), Name("v"), "body"), PermissionType.USE);
            var withConsumer = new EntityInfoEx(table, new[] { consumer }, PermissionType.WRITE);

            Assert.Contains("\"FirstPart\":\"db\",\"SecondPart\":\"dbo\",\"ThirdPart\":\"t\"", table.ToString());
            // The entity is written with a "__type" hint of the form "TypeName:#Namespace", as
            // data-contract JSON does for polymorphic members.
            Assert.Contains("{\"Entity\":{\"__type\":\"TableInfo:#Scope.Metadata.Contract\"", operation.ToString());
            Assert.Contains("\"DataRoot\":\"root\"", job.ToString());
            // The job's JSON includes the table's version Guid from the operation it holds.
            Assert.Contains(table.Version.ToString(), job.ToString());
            Assert.Contains("\"ThirdPart\":\"v\"", withConsumer.ToString());
            Assert.Contains("\"Permission\":1}", withConsumer.ToString());
            // Permissions print as numbers: the consumer's USE as 1 and the outer WRITE as 14.
            Assert.Contains("\"Permission\":14}", withConsumer.ToString());
        }
    }
}
