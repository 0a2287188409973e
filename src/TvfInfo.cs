using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Definition of a SCOPE Table-Valued Function
    /// </summary>
    [Serializable]
    [DataContract]
    internal class TvfInfo : EntityInfo
    {
        internal TvfInfo(Guid version, DdlName name, string definition) :
            this(version, name, definition, null, null)
        {
        }

        /// <summary>
        /// A null input or result list becomes an empty list, so both are never null after
        /// construction.
        /// </summary>
        internal TvfInfo(Guid version, DdlName name, string definition, List<ParameterInfo> inputParameters, List<ParameterInfo> returnedResults)
            : base(version, name)
        {
            Definition = definition;

            InputParameters = (inputParameters == null) ? new List<ParameterInfo>() : inputParameters;
            ReturnedResults = (returnedResults == null) ? new List<ParameterInfo>() : returnedResults;
        }

        /// <summary>
        /// Definition of the TVF
        /// </summary>
        [DataMember]
        internal string Definition { get; private set; }

        /// <summary>
        /// List of input parameters of the TVF
        /// </summary>
        [DataMember]
        internal List<ParameterInfo> InputParameters { get; private set; }

        /// <summary>
        /// The resulting columns of the TVF
        /// </summary>
        [DataMember]
        internal List<ParameterInfo> ReturnedResults { get; private set; }
    }

}
