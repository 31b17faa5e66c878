using System.Collections;

namespace QuaraNo.Orm
{
    /// <summary>
    /// Collection of records
    /// </summary>
    public interface iWillowDataCollection : IEnumerable
    {
        /// <summary>
        /// Count the number of records
        /// </summary>
        int Count { get; }
        /// <summary>
        /// Clear the data out
        /// </summary>
        void Clear();
    }
}
