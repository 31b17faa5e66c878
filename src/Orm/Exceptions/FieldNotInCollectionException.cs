using System;

namespace QuaraNo.Orm.Exceptions
{
    /// <summary>
    /// Thrown when a field is not part of a collection
    /// </summary>
    public class FieldNotInCollectionException : Exception
    {
        /// <summary>
        /// Create the exception for a field
        /// </summary>
        /// <param name="field">Field that was not found</param>
        public FieldNotInCollectionException(iMetaDataField field)
            : this(field.StrongName)
        {
        }
        /// <summary>
        /// Create the exception for a field name
        /// </summary>
        /// <param name="fieldname">Name of the field that was not found</param>
        public FieldNotInCollectionException(string fieldname)
            : base("Field '" + fieldname + "' is not in the collection")
        {
        }
    }
}
