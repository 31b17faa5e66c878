using System.Collections;

namespace QuaraNo.Orm
{
    /// <summary>
    /// One record of fields and values
    /// </summary>
    public interface iWillowDataCollectionRecord : IEnumerable
    {
        /// <summary>
        /// Fields of the record
        /// </summary>
        MetaDataFieldCollection Fields { get; }
        /// <summary>
        /// Value of a field
        /// </summary>
        /// <param name="imdf">Field to get a value for</param>
        /// <returns>Value of the field queried</returns>
        object this[iMetaDataField imdf] { get; }
    }
}
