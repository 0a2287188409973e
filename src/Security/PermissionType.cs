namespace Scope.Metadata.Contract.Security
{
    /// <summary>
    ///     The set of permissions tied to a metadata object.
    /// </summary>
    [System.Flags]
    public enum PermissionType
    {
        NONE = 0,
        USE = 1,
        CREATE = 2,
        DROP = 4,
        ALTER = 8,
        /// <summary>
        /// WRITE is 14, every flag except USE.
        /// </summary>
        WRITE = CREATE | DROP | ALTER,
        /// <summary>
        /// ALL is 15, all four flags together.
        /// </summary>
        ALL = 15
    }
}
