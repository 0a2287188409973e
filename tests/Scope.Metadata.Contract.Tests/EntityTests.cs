/*
 * Tests entity behaviour that the metadata operations depend on: which other entities each kind
 * names as a dependency, and how DeepEquals and DeepSequenceEqual compare values. They also cover
 * how a table copies its partition keys and tracks its indexes, how a partition is cloned, and how
 * type entities derive their names and kind. The shared Keys list and the Name and Index helpers
 * keep every entity under server/db/dbo, so each test differs only in what it checks.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Scope.Metadata.Contract.Tests
{
    /// <summary>
    /// Dependencies, deep equality, tables, partitions, distributions and types.
    /// </summary>
    public class EntityTests
    {
        /// <summary>
        /// One shared key list; no test changes it, so all indexes and distributions built from it
        /// have the same keys.
        /// </summary>
        private static readonly List<DirectedColumnInfo> Keys = new List<DirectedColumnInfo> { new DirectedColumnInfo("id", false) };

        private static DdlName Name(string thirdPart)
        {
            return new DdlName("server", "db", "dbo", thirdPart);
        }

        private static IndexInfo Index(List<string> columns, List<string> partitionKeys, bool isUnique)
        {
            // Only the column list, partition keys and uniqueness vary. Name, keys, a hash
            // distribution and an empty Guid stay fixed, so each comparison below isolates one of
            // those three.
            return new IndexInfo("ix", Keys, columns, new DistributionInfo(DistributionInfo.HashType, Keys), Guid.Empty, partitionKeys, isUnique);
        }

        [Fact]
        public void EntitiesReportWhatTheyDependOn()
        {
            var assembly = new EntityId(Name("asm"), Guid.NewGuid());
            var onAssembly = new[] { new DdlNameWithType(assembly.Name, typeof(AssemblyInfo)) };
            // The dependency holds only the assembly's name and the AssemblyInfo type, not its
            // version. A user-defined type and an aggregate both produce it.
            Assert.Equal(onAssembly, new UserDefinedTypeInfo(Guid.NewGuid(), Name("udt"), "A.B", "A::B", assembly).GetDependencies());
            Assert.Equal(onAssembly, new AggregateInfo(Guid.NewGuid(), Name("agg")) { Assembly = assembly }.GetDependencies());

            var source = new ExternalDataSourceInfo(Guid.NewGuid(), Name("src"));
            var table = new TableInfo(Guid.NewGuid(), Name("t"), new List<TableColumnInfo>());
            // A plain table has no dependencies; setting ExternalTable adds the external data
            // source it reads from.
            Assert.Empty(table.GetDependencies());
            table.ExternalTable = new TableExternalInfo(EntityId.OfEntity(source), "remote");
            Assert.Equal(new[] { new DdlNameWithType(source.Name, typeof(ExternalDataSourceInfo)) }, table.GetDependencies());

            Assert.Empty(source.GetDependencies());
            // A data source depends on a credential only once CredentialName is set.
            source.CredentialName = Name("cred");
            Assert.Equal(new[] { new DdlNameWithType(Name("cred"), typeof(CredentialInfo)) }, source.GetDependencies());

            var onTable = new[] { new DdlNameWithType(table.Name, typeof(TableInfo)) };
            // Partitions, statistics and distribution groups each depend on their parent table by
            // name.
            Assert.Equal(onTable, new PartitionInfo(Guid.NewGuid(), Name("p"), table.Name, 1, null).GetDependencies());
            Assert.Equal(onTable, new StatisticsInfo(Guid.NewGuid(), Name("st"), table.Name, "st", new List<string> { "id" }, "path").GetDependencies());
            Assert.Equal(onTable, new DistributionGroupInfo(Guid.NewGuid(), Name("g"), onTable[0], 1).GetDependencies());
        }

        [Fact]
        public void DeepSequenceEqualNeedsSameCountAndOrder()
        {
            var a = new TableColumnInfo("a", "int");
            var b = new TableColumnInfo("b", "int");

            // Elements are compared by value, not by reference, so new instances with equal fields
            // match. An array can be compared with a list.
            Assert.True(new[] { a, b }.DeepSequenceEqual(new List<TableColumnInfo> { new TableColumnInfo("a", "int"), new TableColumnInfo("b", "int") }));
            // Same elements in another order do not match.
            Assert.False(new[] { a, b }.DeepSequenceEqual(new[] { b, a }));
            // A shorter sequence does not match either, even when it is a prefix.
            Assert.False(new[] { a, b }.DeepSequenceEqual(new[] { a }));
        }

        [Fact]
        public void IndexEqualityIgnoresPartitionKeyColumnsButNotUniqueness()
        {
            var index = Index(new List<string> { "id" }, null, false);

            // The extra "region" column is also a partition key, so it is left out and the index
            // still equals one on "id" alone.
            Assert.True(index.DeepEquals(Index(new List<string> { "id", "region" }, new List<string> { "region" }, false)));
            // Without the partition key list the same "region" column counts, and the indexes
            // differ.
            Assert.False(index.DeepEquals(Index(new List<string> { "id", "region" }, null, false)));
            Assert.False(index.DeepEquals(Index(new List<string> { "id" }, null, true)));
        }

        [Fact]
        public void DistributionEqualityIgnoresDynamicCount()
        {
            var distribution = new DistributionInfo(DistributionInfo.HashType, Keys) { Count = 4 };

            // DynamicCount differs (unset vs 9) yet the distributions are equal. Count,
            // distribution type and a null argument all make DeepEquals return false, with no
            // exception for null.
            Assert.True(distribution.DeepEquals(new DistributionInfo(DistributionInfo.HashType, Keys) { Count = 4, DynamicCount = 9 }));
            Assert.False(distribution.DeepEquals(new DistributionInfo(DistributionInfo.HashType, Keys) { Count = 5 }));
            Assert.False(distribution.DeepEquals(new DistributionInfo(DistributionInfo.RangeType, Keys) { Count = 4 }));
            Assert.False(distribution.DeepEquals(null));
        }

        [Fact]
        public void ScalarParameterTellsAMissingDefaultFromANullOne()
        {
            // The two-argument constructor means no default at all, which differs from an explicit
            // null default.
            Assert.False(new ScalarParameterInfo("@a", "int").DeepEquals(new ScalarParameterInfo("@a", "int", null)));
            Assert.False(new ScalarParameterInfo("@a", "int", "1").DeepEquals(new ScalarParameterInfo("@a", "int", "2")));
        }

        [Fact]
        public void TableKeepsItsOwnPartitionKeysAndIndexes()
        {
            var partitionKeys = new List<string> { "region" };
            // The table copies the partition key list: adding "day" to the caller's list
            // afterwards does not show up in PartitionKeyList.
            var table = new TableInfo(Guid.NewGuid(), Name("t"), new List<TableColumnInfo>(), partitionKeys, null);
            partitionKeys.Add("day");

            Assert.Equal(new[] { "region" }, table.PartitionKeyList);
            // A table with no indexes counts as a stub; adding any index, even a heap, ends that.
            Assert.True(table.IsStub());
            Assert.False(table.IsExternal());
            table.AddIndex(new IndexInfo("heap", Keys, new List<string>(), null, Guid.Empty, null, false) { IndexId = IndexInfo.HeapId, IsColumnstore = true });
            Assert.False(table.IsStub());
            // A columnstore heap is not enough. HasClusteredColumnstoreIndex needs an index with
            // both ClusteredId and IsColumnstore, as the next one has.
            Assert.False(table.HasClusteredColumnstoreIndex());
            table.AddIndex(new IndexInfo("cci", Keys, new List<string>(), null, Guid.Empty, null, false) { IndexId = IndexInfo.ClusteredId, IsColumnstore = true });
            Assert.True(table.HasClusteredColumnstoreIndex());
            // IsExternal turns true as soon as ExternalTable is set, whatever the indexes.
            table.ExternalTable = new TableExternalInfo(new EntityId(Name("src"), Guid.NewGuid()), "remote");
            Assert.True(table.IsExternal());
        }

        [Fact]
        public void PartitionClonesAndDistributionGroupNeverHoldsNullItems()
        {
            var labels = new List<string> { "2026" };
            var partition = new PartitionInfo(Guid.NewGuid(), Name("p"), Name("t"), 2, labels);
            // Clone gives a new object with the same name, version, parent and index id. The Label
            // list is the same instance, so changes to it show in both.
            var clone = (PartitionInfo)partition.Clone();

            Assert.NotSame(partition, clone);
            Assert.Equal(EntityId.OfEntity(partition), EntityId.OfEntity(clone));
            Assert.Equal(partition.ParentName, clone.ParentName);
            Assert.Equal(2, clone.IndexId);
            Assert.Same(labels, clone.Label);

            // Setting DistributionItems to null leaves an empty collection rather than null.
            var group = new DistributionGroupInfo(Guid.NewGuid(), Name("g"), new DdlNameWithType(Name("t"), typeof(TableInfo)), 1) { DistributionItems = null };
            Assert.Empty(group.DistributionItems);
        }

        [Fact]
        public void TypesTakeTheirNamesAndKindFromHowTheyAreDefined()
        {
            var name = Name("Point");
            var structType = new StructTypeInfo(Guid.NewGuid(), name, new List<TypeFieldInfo>());
            var tableType = new TableTypeInfo(Guid.NewGuid(), name, new List<TypeFieldInfo>());
            var userDefined = new UserDefinedTypeInfo(Guid.NewGuid(), name, "Geo.Point", "Geo::Point", new EntityId(Name("Geo"), Guid.NewGuid()));

            // CSharpName is the third name part; FullCSharpName joins the first three parts with
            // dots and leaves out the server, e.g. "db.dbo.Point".
            Assert.Equal(new[] { "Point", "db.dbo.Point" }, new[] { structType.CSharpName, structType.FullCSharpName });
            Assert.Equal(new[] { "Point", "db.dbo.Point" }, new[] { tableType.CSharpName, tableType.FullCSharpName });
            Assert.True(structType.IsComplexType && !structType.IsTableType);
            Assert.True(tableType.IsTableType && !tableType.IsComplexType);
            // A user-defined type counts as both an assembly type and user-defined, and its
            // TypeFamily is "C#".
            Assert.True(userDefined.IsAssemblyType && userDefined.IsUserDefined);
            Assert.Equal("C#", userDefined.TypeFamily);
        }
    }
}
