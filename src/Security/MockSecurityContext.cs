/*
 * Security context built from fixed literal values and an empty key array.
 */
namespace Scope.Metadata.Contract.Security
{
    internal class MockSecurityContext : SecurityContext
    {
        /// <summary>
        /// Its data root and mount point are non-empty, so they pass the base checks.
        /// </summary>
        internal MockSecurityContext()
            : base("MockUser", new byte[0], "MockDataRoot", "MockMountPoint")
        {

        }
    }
}
