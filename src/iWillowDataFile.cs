using System;
using QuaraNo.Orm;
using QuaraNo.Common.Mimetypes;

namespace QuaraNo.IO
{
    /// <summary>
    /// Minimal interface fo file handlers
    /// </summary>
    public interface iWillowDataFile : iWillowDataCollection
    {
        /// <summary>
        /// Full path of the file
        /// </summary>
        string Filename { get; set; }
        /// <summary>
        /// Type of the file
        /// </summary>
        FileType FileType { get; }
        /// <summary>
        /// Page the data
        /// </summary>
        Limit Limit { get; set; }
    }
}
