/*
 * Exercises SimpleRecordCache: filling a record by position from a field list or a table, reading
 * by field, by name, by strong name and by index, typed reads with Value<T>, copying, dirty
 * tracking through FieldValue, enumeration order, and what happens with unknown fields and short
 * fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaraNo.Common.Mimetypes;
using QuaraNo.Orm;
using QuaraNo.Orm.Exceptions;
using Xunit;

namespace QuaraNo.IO.Tests
{
    public class SimpleRecordCacheTests
    {
        private readonly Field _id = new Field("Orders", "Id");
        private readonly Field _customer = new Field("Orders", "Customer");
        private readonly Field _type = new Field("Orders", "Type");

        /// <summary>
        /// Builds a fresh record for each test. The values are strings, so typed reads must convert
        /// them, such as "42" to 42 and "Xml" to FileType.Xml.
        /// </summary>
        private SimpleRecordCache Filled()
        {
            SimpleRecordCache rec = new SimpleRecordCache(new List<iMetaDataField> { _id, _customer, _type });
            rec.Fill(new object[] { "42", "Ann", "Xml" });
            return rec;
        }

        [Fact]
        public void RecordIsFilledByPositionAndReadByFieldNameAndIndex()
        {
            SimpleRecordCache rec = Filled();
            Assert.Equal("42", rec[_id]);
            // Name lookups ignore case and accept either the short name or the strong name.
            Assert.Equal("Ann", rec["customer"]);
            Assert.Equal("Ann", rec["ORDERS.CUSTOMER"]);
            Assert.Equal("Xml", rec[2]);
            Assert.Equal(42, rec.Value<int>("Id"));
            Assert.Equal(FileType.Xml, rec.Value<FileType>(_type));

            SimpleRecordCache fromTable = new SimpleRecordCache(new Table(_id, _customer));
            fromTable.Fill(new object[] { 7, "Bob" });
            Assert.Equal(7, fromTable.Value<int>(0));
            Assert.Equal("Bob", fromTable["Orders.Customer"]);
        }

        [Fact]
        public void CopyHoldsValuesAndIsClean()
        {
            SimpleRecordCache copy = new SimpleRecordCache(Filled());
            Assert.Equal(new object[] { "42", "Ann", "Xml" }, copy.Cast<object>());
            Assert.False(copy.GetFieldValue(_id).IsDirty);
        }

        [Fact]
        public void ChangesAreDirtyWithTheFirstOldValueUntilCleared()
        {
            SimpleRecordCache rec = new SimpleRecordCache(Filled());
            FieldValue id = rec.GetFieldValue("Id");
            // FieldValue ignores an equal value, so the field stays clean.
            id.Value = "42";
            Assert.False(id.IsDirty);
            // Only the first real change saves OldValue, so after setting 7 and then 8 the old
            // value is still 42.
            id.Value = "7";
            id.Value = "8";
            Assert.True(id.IsDirty);
            Assert.Equal("42", id.OldValue);
            Assert.Equal("8", rec[_id]);

            rec.ClearValues();
            foreach (FieldValue fv in new[] { rec.GetFieldValue(0), rec.GetFieldValue(1), rec.GetFieldValue(2) })
            {
                Assert.Null(fv.Value);
                Assert.False(fv.IsDirty);
            }
            // The cleared null value is expected to read as 0, the default for int.
            Assert.Equal(0, rec.Value<int>("Id"));
        }

        [Fact]
        public void EnumerationGivesValuesInFieldOrder()
        {
            Assert.Equal(new object[] { "42", "Ann", "Xml" }, Filled().Cast<object>());
            // A record with no fields enumerates nothing.
            Assert.Empty(new SimpleRecordCache(new List<iMetaDataField>()));
        }

        [Fact]
        public void UnknownFieldsAndShortFillThrow()
        {
            SimpleRecordCache rec = Filled();
            Assert.Throws<FieldNotInCollectionException>(() => rec["Total"]);
            // A lookup by field puts the field's strong name in the exception message.
            Exception e = Assert.Throws<FieldNotInCollectionException>(() => rec[new Field("Orders", "Total")]);
            Assert.Contains("Orders.Total", e.Message);

            rec.ClearValues();
            // A fill with fewer values than fields is expected to throw after storing the values
            // it was given, so Type stays null.
            Assert.Throws<IndexOutOfRangeException>(() => rec.Fill(new object[] { "7", "Bob" }));
            Assert.Equal("7", rec["Id"]);
            Assert.Equal("Bob", rec["Customer"]);
            Assert.Null(rec["Type"]);
        }
    }
}
