/*
 * Holds a requestor, the requestor's key bytes, a data root and a data mount point. Construction
 * rejects a null or empty data root or mount point. The requestor and key are not checked.
 */
using System;

namespace Scope.Metadata.Contract.Security
{
    public class SecurityContext
    {
        /// <summary>
        /// The requestor defaults to an empty string.
        /// </summary>
        internal SecurityContext(byte[] requestorKeyInBytes, string dataRoot, string dataMountPoint)
            : this(String.Empty, requestorKeyInBytes, dataRoot, dataMountPoint)
        { }

        internal SecurityContext(string requestor, byte[] requestorKeyInBytes, string dataRoot, string dataMountPoint)
        {
            // Throws ArgumentException, not ArgumentNullException, for both null and empty input.
            if (String.IsNullOrEmpty(dataRoot))
            {
                throw new ArgumentException("invalid data root for SMS security context");
            }

            if (String.IsNullOrEmpty(dataMountPoint))
            {
                throw new ArgumentException("invalid data mount point for SMS security context");
            }

            // All four setters stay internal and writable, so these checks hold only at
            // construction time.
            this.Requestor = requestor;
            this.RequestorKeyInBytes = requestorKeyInBytes;
            this.DataRoot = dataRoot;
            this.DataMountPoint = dataMountPoint;
        }

        internal String Requestor
        {
            get;
            set;
        }

        internal byte[] RequestorKeyInBytes
        {
            get;
            set;
        }

        internal string DataRoot
        {
            get;
            set;
        }

        internal string DataMountPoint
        {
            get;
            set;
        }
    }
}
