/*
 * Checks that a file handler built on FileCollectionBase keeps a full path, its limit and its file
 * type. It also checks that Clear resets the path and the limit but keeps the type.
 */
using System;
using System.IO;
using QuaraNo.Common.Mimetypes;
using QuaraNo.Orm;
using Xunit;

namespace QuaraNo.IO.Tests
{
    public class FileCollectionBaseTests
    {
        [Fact]
        public void FileHandlerKeepsFullPathTypeAndLimitUntilCleared()
        {
            iWillowDataFile file = new CsvFile();
            file.Filename = "orders.csv";
            Assert.Equal(Path.Combine(Directory.GetCurrentDirectory(), "orders.csv"), file.Filename);

            // An empty name is expected to throw and to leave the earlier full path in place.
            Assert.ThrowsAny<ArgumentException>(() => file.Filename = "");
            Assert.Equal(Path.Combine(Directory.GetCurrentDirectory(), "orders.csv"), file.Filename);

            Limit limit = new Limit(10, 5);
            file.Limit = limit;
            Assert.Same(limit, file.Limit);
            Assert.Equal(FileType.Csv, file.FileType);
            // Count is expected to report -1 for this handler.
            Assert.Equal(-1, file.Count);

            file.Clear();
            Assert.Null(file.Filename);
            Assert.Null(file.Limit);
            Assert.Equal(FileType.Csv, file.FileType);
        }
    }
}
