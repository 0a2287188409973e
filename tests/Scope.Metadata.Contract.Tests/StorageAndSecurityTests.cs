/*
 * Tests how DdlUtilities builds storage folder paths and picks a metadata mount point from a
 * cluster name, and which entities count as containers. Other tests check that SecurityContext
 * rejects an empty data root or a null mount point, and how NotAuthorizedException words its
 * message.
 */
using System;
using System.Collections.Generic;
using Scope.Metadata.Contract.Security;
using Xunit;

namespace Scope.Metadata.Contract.Tests
{
    /// <summary>
    /// The storage folders of entities and the security context.
    /// </summary>
    public class StorageAndSecurityTests
    {
        [Fact]
        public void FoldersNestUnderTheDatabaseAndSchema()
        {
            var database = new DatabaseInfo(Guid.NewGuid(), new DdlName("s", "db"));
            var schema = new SchemaInfo(Guid.NewGuid(), new DdlName("s", "db", "dbo"));
            var function = new TvfInfo(Guid.NewGuid(), new DdlName("s", "db", "dbo", "f"), "body");
            // Each level adds a type folder and then the entity's version Guid:
            // r/database/{db}/schema/{schema}, then the function's type folder and its version
            // below that.
            var schemaFolder = "r/database/" + database.Version + "/schema/" + schema.Version;

            Assert.Equal("r/database/" + database.Version, DdlUtilities.GetFirstLevelFolderPath("r", database));
            Assert.Equal(schemaFolder, DdlUtilities.GetSecondLevelFolderPath("r", database, schema));
            Assert.Equal(schemaFolder + "/tablevaluedfunction/" + function.Version, DdlUtilities.GetThirdLevelFolderPath("r", database, schema, function));
            // UserDefinedEntityInfo has no folder name of its own, so asking for one throws.
            Assert.Throws<ArgumentException>(() => DdlUtilities.GetEntityTypeName(typeof(UserDefinedEntityInfo)));
        }

        [Fact]
        public void MountPointAndContainersFollowTheirLists()
        {
            // Cluster names in DdlUtilities' list map to their own mount point, as
            // "Alpha-Cluster-A" maps to "test". Any other name, and null, falls back to "catalog"
            // without throwing.
            Assert.Equal("test", DdlUtilities.GetMetadataMountPoint("Alpha-Cluster-A"));
            Assert.Equal("catalog", DdlUtilities.GetMetadataMountPoint("delta-cluster-d"));
            Assert.Equal("catalog", DdlUtilities.GetMetadataMountPoint(null));
            // A schema contains other entities; a table does not.
            Assert.True(DdlUtilities.IsEntityContainer(new SchemaInfo(Guid.NewGuid(), new DdlName("s", "db", "dbo"))));
            Assert.False(DdlUtilities.IsEntityContainer(new TableInfo(Guid.NewGuid(), new DdlName("s", "db", "dbo", "t"), new List<TableColumnInfo>())));
        }

        [Fact]
        public void SecurityContextNeedsADataRootAndMountPoint()
        {
            // An empty data root is rejected here, and a null mount point in the four-argument
            // constructor below.
            Assert.Throws<ArgumentException>(() => new SecurityContext(new byte[0], string.Empty, "mount"));
            Assert.Throws<ArgumentException>(() => new SecurityContext("user", new byte[0], "root", null));
        }

        [Fact]
        public void NotAuthorizedMessageNamesThePermissionAndTheEntity()
        {
            var name = new DdlName("s", "db");
            // The three flags CREATE, DROP and ALTER combined are reported as WRITE, and the
            // entity appears as its DdlName JSON.
            var exception = new NotAuthorizedException(name, PermissionType.CREATE | PermissionType.DROP | PermissionType.ALTER);

            Assert.Equal("User doesn't have WRITE permission on {\"Server\":\"s\",\"FirstPart\":\"db\"}", exception.Message);
        }
    }
}
