/*
 * Exception for a missing permission, whose message is either built from the entity name and the
 * required permission or passed in directly.
 */
namespace Scope.Metadata.Contract.Security
{
    using System;

    /// <summary>
    ///     Thrown when the user lacks a required permission.
    /// </summary>
    public class NotAuthorizedException : Exception
    {
        public NotAuthorizedException(DdlName name, PermissionType requiredPermission)
            : base(GetErrorMessage(name, requiredPermission))
        {
        }

        public NotAuthorizedException(string message) : base(message)
        {
        }

        private static string GetErrorMessage(DdlName name, PermissionType permissionType)
        {
            // Uses the enum's string form, so a named combination such as WRITE prints by its
            // name.
            return string.Format("User doesn't have {0} permission on {1}", permissionType, name);
        }
    }
}
