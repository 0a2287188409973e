/*
 * Tests DdlName argument checks, equality and hashing (server case ignored, part case kept), and
 * its JSON ToString. They also cover the parent/child helpers, plus equality of EntityId (name and
 * version) and DdlNameWithType (name and type).
 */
using System;
using Xunit;

namespace Scope.Metadata.Contract.Tests
{
    /// <summary>
    /// Names, ids and typed references.
    /// </summary>
    public class NameTests
    {
        [Fact]
        public void DdlNameRejectsEmptyPartsByName()
        {
            // Empty strings and nulls are both rejected with ArgumentNullException, naming the
            // part that failed.
            Assert.Equal("server", Assert.Throws<ArgumentNullException>(() => new DdlName(string.Empty)).ParamName);
            Assert.Equal("firstPart", Assert.Throws<ArgumentNullException>(() => new DdlName("s", null)).ParamName);
            Assert.Equal("secondPart", Assert.Throws<ArgumentNullException>(() => new DdlName("s", "db", string.Empty)).ParamName);
            Assert.Equal("thirdPart", Assert.Throws<ArgumentNullException>(() => new DdlName("s", "db", "dbo", null)).ParamName);
        }

        [Fact]
        public void ServerCaseIsIgnoredButPartCaseIsNot()
        {
            // Only the server's case differs here, so the names are equal and hash alike.
            var name = new DdlName("Server", "db", "dbo", "T");
            var other = new DdlName("SERVER", "db", "dbo", "T");

            Assert.True(name == other);
            Assert.Equal(name.GetHashCode(), other.GetHashCode());
            // A different case in any other part makes the names differ.
            Assert.True(name != new DdlName("server", "db", "dbo", "t"));
            // Comparing with null gives inequality instead of throwing.
            Assert.True(name != null);
        }

        [Fact]
        public void ToStringLeavesOutNullParts()
        {
            // The server "S" prints as "s", and the parts that are null are left out.
            Assert.Equal("{\"Server\":\"s\",\"FirstPart\":\"db\"}", new DdlName("S", "db").ToString());
        }

        [Fact]
        public void ChildrenAndPrefixesFollowTheHierarchy()
        {
            var database = new DdlName("s", "db");
            var schema = new DdlName("s", "db", "dbo");
            var table = new DdlName("s", "db", "dbo", "t");

            // IsChildOf holds only for a direct parent one level up with matching parts; a
            // grandparent, the name itself or a parent under another database all give false.
            Assert.True(schema.IsChildOf(database));
            Assert.True(table.IsChildOf(schema));
            Assert.False(table.IsChildOf(database));
            Assert.False(table.IsChildOf(table));
            Assert.False(schema.IsChildOf(new DdlName("s", "other")));
            // AsTwoParts drops the third part and AsOnePart keeps only the first, turning a table
            // name into its schema and database names.
            Assert.Equal(schema, table.AsTwoParts());
            Assert.Equal(database, table.AsOnePart());
        }

        [Fact]
        public void EntityIdsAreEqualByNameAndVersion()
        {
            var version = Guid.NewGuid();
            var id = new EntityId(new DdlName("s", "db"), version);
            // The server case is ignored inside EntityId too, since its name comparison uses
            // DdlName equality.
            var same = new EntityId(new DdlName("S", "db"), version);

            Assert.True(id == same);
            Assert.Equal(id.GetHashCode(), same.GetHashCode());
            Assert.True(id != new EntityId(new DdlName("s", "db"), Guid.NewGuid()));
            Assert.True(id != new EntityId(new DdlName("s", "other"), version));
        }

        [Fact]
        public void TypedNamesNeedAnEntityTypeAndCompareNameAndType()
        {
            var name = new DdlName("s", "db");

            Assert.Equal("name", Assert.Throws<ArgumentNullException>(() => new DdlNameWithType(null, typeof(DatabaseInfo))).ParamName);
            Assert.Equal("type", Assert.Throws<ArgumentNullException>(() => new DdlNameWithType(name, null)).ParamName);
            // The type must be an entity type; passing DdlName itself throws ArgumentException.
            Assert.Throws<ArgumentException>(() => new DdlNameWithType(name, typeof(DdlName)));
            Assert.True(new DdlNameWithType(name, typeof(DatabaseInfo)) == new DdlNameWithType(new DdlName("s", "db"), typeof(DatabaseInfo)));
            Assert.True(new DdlNameWithType(name, typeof(DatabaseInfo)) != new DdlNameWithType(name, typeof(SchemaInfo)));
        }
    }
}
