using System.Collections.Generic;

namespace QuaraNo.Orm
{
    /// <summary>
    /// Collection of fields
    /// </summary>
    public class MetaDataFieldCollection : List<iMetaDataField>
    {
        /// <summary>
        /// Create the collection as a copy of a list of fields
        /// </summary>
        /// <param name="fields">Fields to copy</param>
        public MetaDataFieldCollection(List<iMetaDataField> fields) : base(fields)
        {
        }
    }
}
