/*
 * Gives the tests small caller-side versions of the field and table interfaces and a CSV file
 * handler. Field builds its strong name once. Table keeps its own copy of the fields and hands
 * them out in the order given.
 */
using System.Collections;
using System.Collections.Generic;
using QuaraNo.Common.Mimetypes;
using QuaraNo.IO;
using QuaraNo.Orm;

namespace QuaraNo.IO.Tests
{
    /// <summary>
    /// A caller's field
    /// </summary>
    public class Field : iMetaDataField
    {
        public Field(string table, string name)
        {
            Name = name;
            // The strong name is the table and the name joined by a dot, so Orders and Id give
            // Orders.Id.
            StrongName = table + "." + name;
        }
        public string Name { get; }
        public string StrongName { get; }
    }

    /// <summary>
    /// A caller's table
    /// </summary>
    public class Table : iMetaDataTable
    {
        private readonly List<iMetaDataField> _fields;
        public Table(params iMetaDataField[] fields)
        {
            _fields = new List<iMetaDataField>(fields);
        }
        public IEnumerator<iMetaDataField> GetEnumerator()
        {
            return _fields.GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A caller's file handler
    /// </summary>
    public class CsvFile : FileCollectionBase
    {
        public CsvFile() : base(FileType.Csv)
        {
        }
    }
}
