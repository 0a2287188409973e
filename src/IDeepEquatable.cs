namespace Scope.Metadata.Contract
{
    /// <summary>
    ///     Deep equality comparison for metadata objects.
    /// </summary>
    /// <typeparam name="T">The type of the object</typeparam>
    public interface IDeepEquatable<T>
    {
        /// <summary>
        ///     Determines whether the object is the same object as the other object.
        /// </summary>
        /// <param name="other">the other object.</param>
        /// <returns>
        ///     <value>true</value>
        ///     if the objects are identical, <value>false</value>
        ///     otherwise.
        /// </returns>
        bool DeepEquals(T other);
    }
}
