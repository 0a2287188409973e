/*
 * Describes one file of an assembly: whether it is the binary or a resource, where it came from,
 * and where its content is held.
 */
using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    public class AssemblyFileInfo
    {
        /// <summary>
        /// The EnumMember attributes make the data contract serializer write these values by name,
        /// so renaming a member changes the serialized form.
        /// </summary>
        [DataContract]
        public enum FileType
        {
            [EnumMember]
            ASSEMBLY = 0,
	        [EnumMember]
            RESOURCE = 1	
        }

        [DataMember]
        public FileType Type { get; set; }

        [DataMember]
        public String OriginalPath { get; set; }

        [DataMember]
        public String ContentPath { get; set; }

        public AssemblyFileInfo(FileType type, String originalPath, String contentPath)
        {
            OriginalPath = originalPath;
            ContentPath = contentPath;
            Type = type;
        }
    }
}
