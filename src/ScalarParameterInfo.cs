using System;
using System.Runtime.Serialization;

namespace Scope.Metadata.Contract
{
    /// <summary>
    /// Procedure parameter for primitive types
    /// </summary>
    [Serializable]
    [DataContract]
    public class ScalarParameterInfo : ParameterInfo
    {
        ///<summary>Constructor</summary>
        public ScalarParameterInfo(string name, string type)
            : this(name, type, false, null)
        {
        }

        ///<summary>Constructor</summary>
        public ScalarParameterInfo(string name, string type, string defaultValue)
            : this(name, type, true, defaultValue)
        {
        }

        /// <summary>
        /// Both public constructors funnel through here. HasDefaultValue tells a missing default
        /// apart from an explicit default that is null or empty.
        /// </summary>
        private ScalarParameterInfo(string name, string type, bool hasDefaultValue, string defaultValue)
            : base(name)
        {
            ScalarTypeName = type;
            HasDefaultValue = hasDefaultValue;
            DefaultValue = defaultValue;
        }

        #region Public Properties
        /// <summary>
        /// Type of the parameter
        /// </summary>
        [DataMember]
        public string ScalarTypeName { get; set; }

        /// <summary>
        /// Whether the parameter has default value in its definition
        /// </summary>
        [DataMember]
        public bool HasDefaultValue { get; set; }

        /// <summary>
        /// Default value of the parameter
        /// </summary>
        [DataMember]
        public string DefaultValue { get; set; }
        #endregion

        /// <summary>
        /// Check value equality with another object
        /// </summary>
        public bool DeepEquals(ScalarParameterInfo other)
        {
            // DefaultValue is compared only together with HasDefaultValue. For example, (false,
            // null) does not equal (true, null). Passing a null other throws.
            return base.DeepEquals(other) &&
                string.Equals(ScalarTypeName, other.ScalarTypeName) &&
                HasDefaultValue == other.HasDefaultValue &&
                object.Equals(DefaultValue, other.DefaultValue);
        }
    }
}
