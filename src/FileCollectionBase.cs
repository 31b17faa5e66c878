using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;
using QuaraNo.Orm;
using QuaraNo.Common.Mimetypes;

namespace QuaraNo.IO
{
    /// <summary>
    /// Base class for filehandlers
    /// </summary>
    public abstract class FileCollectionBase : iWillowDataFile
    {
        private string _filename = null;
        private FileType _filetype;
        private Limit _limit;

        /// <summary>
        /// Base function
        /// </summary>
        /// <param name="ft">Type of file</param>
        public FileCollectionBase(FileType ft)
        {
            this._filetype = ft;
        }

        #region iWillowDataFile Members

        /// <summary>
        /// Full path of the file
        /// </summary>
        public virtual string Filename
        {
            get
            {
                return _filename;
            }
            set
            {
                // Path.GetFullPath turns a relative name into an absolute one against the current
                // working directory, so the stored value is always a full path; a null or empty
                // value throws here and leaves the old name in place.
                _filename = Path.GetFullPath(value);
            }
        }

        /// <summary>
        /// Type of the file
        /// </summary>
        public virtual FileType FileType
        {
            get
            {
                return _filetype;
            }
            protected set
            {
                _filetype = value;
            }
        }

        /// <summary>
        /// Limit the collection to a range
        /// </summary>
        public virtual Limit Limit
        {
            get
            {
                return _limit;
            }
            set
            {
                _limit = value;
            }
        }
        #endregion
        #region iWillowDataCollection Members
        /// <summary>
        /// Count the number of records
        /// </summary>
        public virtual int Count
        {
            // Stays -1 unless a derived class overrides it, so -1 means the record count is not
            // known yet rather than zero records.
            get;
        } = -1;

        /// <summary>
        /// Clear the data out
        /// </summary>
        public virtual void Clear()
        {
            // Only the name and paging range are reset; the file type set in the constructor
            // survives Clear.
            _filename = null;
            _limit = null;
        }
        #endregion
        #region IEnumerable Members
        /// <summary>
        /// Enumerate the records
        /// </summary>
        /// <returns>Enumerator, once a derived class defines it</returns>
        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            // Throws until a derived class overrides it, so enumerating the base type directly
            // fails at run time.
            throw new NotImplementedException();
        }
        #endregion
    }
}
