/*
 * One item of a distribution group: a file group, the database, schema and table it maps to, and
 * lower and upper bound values held as string lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    public class DistributionItemInfo
    {
        [DataMember]
        public List<String> FileGroup { get; set; }

        [DataMember]
        public string DatabaseName { get; set; }

        [DataMember]
        public string SchemaName { get; set; }

        [DataMember]
        public string TableName { get; set; }

        [DataMember]
        public List<String> LowerBound { get; set; }

        [DataMember]
        public List<String> UpperBound { get; set; }

        /// <summary>
        /// The lists are stored exactly as given, without copying or null checks.
        /// </summary>
        public DistributionItemInfo(List<String> fileGroup, string databaseName, string schemaName, string tableName, 
            List<String> lowerBound, List<String> upperBound)
        {
            this.FileGroup = fileGroup;
            this.DatabaseName = databaseName;
            this.SchemaName = schemaName;
            this.TableName = tableName;
            this.LowerBound = lowerBound;
            this.UpperBound = upperBound;
        }


        /// <summary>
        /// clone a distribution item
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The copy is shallow: the new item shares the same FileGroup, LowerBound and
            // UpperBound list instances, so changing a list through one item changes it for both.
            return new DistributionItemInfo(this.FileGroup, this.DatabaseName, this.SchemaName, this.TableName, this.LowerBound, this.UpperBound);
        }

    }
}
