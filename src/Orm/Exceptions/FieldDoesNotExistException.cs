using System;

namespace QuaraNo.Orm.Exceptions
{
    /// <summary>
    /// Thrown when a field does not exist
    /// </summary>
    public class FieldDoesNotExistException : Exception
    {
        /// <summary>
        /// Create the exception without a field name
        /// </summary>
        public FieldDoesNotExistException()
            : base("Field does not exist")
        {
        }
        /// <summary>
        /// Create the exception for a field name
        /// </summary>
        /// <param name="fieldname">Name of the field that does not exist</param>
        public FieldDoesNotExistException(string fieldname)
            : base("Field '" + fieldname + "' does not exist")
        {
        }
    }
}
