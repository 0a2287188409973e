using System;
using System.Diagnostics.CodeAnalysis;

namespace Scope.Metadata.Contract.Security
{
    /// <summary>
    ///     The GrantContext contains informations of Grantee like Identity, group or not etc.
    /// </summary>
    internal class GrantContext
    {
        /// <summary>
        /// Construction of GrantContext
        /// </summary>
        /// <param name="granteeIdentity">The Grantee Identity Guid</param>
        internal GrantContext(Guid? granteeIdentity)
            : this(granteeIdentity, isGranteeGroup: false)
        {
        }

        /// <summary>
        /// Construction of GrantContext
        /// </summary>
        /// <param name="granteeIdentity">The Grantee Identity Guid</param>
        /// <param name="isGranteeGroup">Is the Grantee an AAD group</param>
        internal GrantContext(Guid? granteeIdentity, bool isGranteeGroup)
        {
            // A null identity is allowed. The grantee is a user unless isGranteeGroup is true.
            GranteeIdentity = granteeIdentity;
            IsGranteeGroup = isGranteeGroup;
        }

        internal bool IsGranteeGroup
        {
            get;
            set;
        }

        internal Guid? GranteeIdentity
        {
            get;
            set;
        }
    }
}
