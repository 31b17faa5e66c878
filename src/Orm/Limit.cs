namespace QuaraNo.Orm
{
    /// <summary>
    /// Range of records to page a collection to
    /// </summary>
    public class Limit
    {
        private readonly int _start;
        private readonly int _count;

        /// <summary>
        /// Create the range
        /// </summary>
        /// <param name="start">First record</param>
        /// <param name="count">Number of records</param>
        public Limit(int start, int count)
        {
            _start = start;
            _count = count;
        }

        #region Properties
        /// <summary>
        /// First record
        /// </summary>
        public int Start
        {
            get
            {
                return _start;
            }
        }
        /// <summary>
        /// Number of records
        /// </summary>
        public int Count
        {
            get
            {
                return _count;
            }
        }
        #endregion
    }
}
