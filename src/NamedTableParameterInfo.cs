using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Procedure named parameter for user defined type or table
    /// </summary>
    [Serializable]
    [DataContract]
    public class NamedTableParameterInfo : ParameterInfo
    {
        ///<summary>Constructor</summary>
        public NamedTableParameterInfo(string name, DdlName tableTypeName)
            : base(name)
        {
            // The table type name is stored as given and may be null.
            TableTypeName = tableTypeName;
        }

        #region Public Properties
        /// <summary>
        /// Table type name
        /// </summary>
        [DataMember]
        public DdlName TableTypeName { get; set; }
        #endregion

        /// <summary>
        /// Check value equality with another object
        /// </summary>
        public bool DeepEquals(NamedTableParameterInfo other)
        {
            // Compares TableTypeName with ==, so the result depends on how DdlName defines that
            // operator. A null other throws instead of returning false.
            return base.DeepEquals(other) && TableTypeName == other.TableTypeName;
        }
    }
}
