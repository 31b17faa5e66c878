using System;
using System.Collections.Generic;
using System.Collections;
using QuaraNo.Orm;
using QuaraNo.Orm.Exceptions;

namespace QuaraNo.IO
{
    /// <summary>
    /// Simple version of the recordset that has fields and data
    /// </summary>
    public class SimpleRecordCache : iWillowDataCollectionRecord
    {
        /// <summary>
        /// Set from outside through RecordNr; nothing in this class moves it.
        /// </summary>
        private int _recnr = 0;
        /// <summary>
        /// Kept parallel to _fields: entry i here is the metadata of value i there, and Count and
        /// the enumerator depend on both lists having the same length.
        /// </summary>
        private List<iMetaDataField> _columnCache = new List<iMetaDataField>();
        private List<FieldValue> _fields = new List<FieldValue>();
        #region Constrcutors
        /// <summary>
        /// Create the record from a list of fields
        /// </summary>
        /// <param name="fields">List of supported fields</param>
        public SimpleRecordCache(List<iMetaDataField> fields)
        {
            foreach (iMetaDataField fld in fields)
            {
                // Each constructor fills both lists in the same loop so their order and length
                // always match.
                _fields.Add(new FieldValue(fld));
                _columnCache.Add(fld);
            }
        }
        public SimpleRecordCache(MetaDataFieldCollection mdc)
        {
            foreach (iMetaDataField fld in mdc)
            {
                _fields.Add(new FieldValue(fld));
                _columnCache.Add(fld);
            }

        }
        public SimpleRecordCache(iMetaDataTable table)
        {
            foreach (iMetaDataField fld in table)
            {
                _fields.Add(new FieldValue(fld));
                _columnCache.Add(fld);
            }
        }
        public SimpleRecordCache(iWillowDataCollectionRecord record)
        {
            foreach (iMetaDataField f in record.Fields)
            {
                // Copies the other record's current values; dirty or old state held in its
                // FieldValue objects is not carried over.
                _fields.Add(new FieldValue(f, record[f]));
                _columnCache.Add(f);
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Clear all values
        /// </summary>
        public void ClearValues()
        {
            foreach (FieldValue fv in _fields)
            {
                fv.Value = null;
                // Values are nulled first and the dirty flag reset after, so clearing itself does
                // not leave fields marked as changed.
                fv.ResetDirty();
            }
        }
        #endregion
        #region Enumeration
        /// <summary>
        /// Enumerates the field values
        /// </summary>
        private class SimpleRecordCacheEnumerator : System.Collections.IEnumerator
        {
            private SimpleRecordCache _rec = null;
            private int _position = -1;

            public SimpleRecordCacheEnumerator(SimpleRecordCache rec)
            {
                _rec = rec;
            }

            #region iIEnumerator Members

            public bool MoveNext()
            {
                // The position stops at Count - 1, so MoveNext never advances past the last field
                // and an empty record yields nothing.
                if (_position < (_rec.Count - 1))
                {
                    _position++;
                    return true;
                }
                else
                    return false;
            }

            public void Reset()
            {
                _position = -1;
            }

            #endregion

            #region iEnumerator Members

            public object Current
            {
                get
                {
                    // Yields the field's value, not its FieldValue; reading Current before the
                    // first MoveNext passes -1 and fails in the list lookup.
                    return _rec[_position];
                }
            }

            #endregion
        }
        #endregion
        #region Record Functions
        /// <summary>
        /// Position in the collection
        /// </summary>
        public int RecordNr
        {
            get
            {
                return _recnr;
            }
            set
            {
                _recnr = value;
            }
        }
        /// <summary>
        /// Number of fields
        /// </summary>
        public int Count
        {
            get
            {
                return _columnCache.Count;
            }
        }
        /// <summary>
        /// Fields
        /// </summary>
        public MetaDataFieldCollection Fields
        {
            get
            {
                // A new collection is built on every call, so changes made to it do not reach this
                // record.
                return new MetaDataFieldCollection(_columnCache);
            }
        }

        /// <summary>
        /// The collection of fields
        /// </summary>
        /// <param name="imdf">Field to get a value for</param>
        /// <returns>Value of the field queried</returns>
        public object this[iMetaDataField imdf]
        {
            get
            {
                return GetFieldValue(imdf).Value;
            }
        }
        /// <summary>
        /// The collection of fields
        /// </summary>
        /// <param name="fieldname">Field to get a value for</param>
        /// <returns>Value of the field queried</returns>
        public object this[string fieldname]
        {
            get 
            {
                return GetFieldValue(fieldname).Value;
            }
        }
        /// <summary>
        /// The collection of fields
        /// </summary>
        /// <param name="index">Field to get a value for</param>
        /// <returns>Value of the field queried</returns>
        public object this[int index]
        {
            get 
            {
                return GetFieldValue(index).Value; 
            }
        }
        /// <summary>
        /// Get the FieldValue (this includes old/dirty values)
        /// </summary>
        /// <param name="imdf">Queried fieldname</param>
        /// <returns>FieldValue object</returns>
        public FieldValue GetFieldValue(iMetaDataField imdf)
        {
            foreach (FieldValue fv in _fields)
                if (fv.MetaData == imdf)
                    return fv;
            throw new FieldNotInCollectionException(imdf);
        }
        /// <summary>
        /// Get the FieldValue (this includes old/dirty values)
        /// </summary>
        /// <param name="fieldname">Queried fieldname</param>
        /// <returns>FieldValue object</returns>
        public FieldValue GetFieldValue(string fieldname)
        {
            // The first field whose Name or StrongName matches, ignoring case, wins; a name shared
            // by two fields always returns the earlier one.
            foreach (FieldValue fv in _fields)
                if (string.Compare(fv.MetaData.Name, fieldname,
                    StringComparison.OrdinalIgnoreCase) == 0 ||
                    string.Compare(fv.MetaData.StrongName, fieldname,
                    StringComparison.OrdinalIgnoreCase) == 0)
                    return fv;
            throw new FieldNotInCollectionException(fieldname);
        }
        /// <summary>
        /// Get the FieldValue (this includes old/dirty values)
        /// </summary>
        /// <param name="index">Queried fieldname</param>
        /// <returns>FieldValue object</returns>
        public FieldValue GetFieldValue(int index)
        {
            // An index outside 0..Count-1 throws ArgumentOutOfRangeException instead of
            // FieldNotInCollectionException.
            return _fields[index];
        }

        /// <summary>
        /// Get a value 
        /// </summary>
        /// <typeparam name="T">Enum the type you want to return</typeparam>
        /// <param name="imdf">Field you want to get the value for.</param>
        /// <returns>The value for this field</returns>
        public T Value<T>(iMetaDataField imdf)
        {
            FieldValue fv = GetFieldValue(imdf);
            // GetFieldValue throws when a field is missing instead of returning null, so this
            // branch is not reached through the lookups shown here.
            if (fv == null)
                throw new FieldDoesNotExistException(imdf.StrongName);
            return fv.As<T>();
        }
        /// <summary>
        /// Get a value 
        /// </summary>
        /// <typeparam name="T">Enum the type you want to return</typeparam>
        /// <param name="field">Field you want to get the value for.</param>
        /// <returns>The value for this field</returns>
        public T Value<T>(string field)
        {
            FieldValue fv = GetFieldValue(field);
            if (fv == null)
                throw new FieldDoesNotExistException(field);
            return fv.As<T>();
        }
        /// <summary>
        /// Get a value 
        /// </summary>
        /// <typeparam name="T">Enum the type you want to return</typeparam>
        /// <param name="Index">Field you want to get the value for.</param>
        /// <returns>The value for this field</returns>
        public T Value<T>(int Index)
        {
            FieldValue fv = GetFieldValue(Index);
            if (fv == null)
                throw new FieldDoesNotExistException();
            return fv.As<T>();
        }
        #endregion
        #region Miscelaneous
        /// <summary>
        /// Fill the fields from an array of values
        /// </summary>
        /// <param name="values">Values in the order of the fields</param>
        public void Fill(object[] values)
        {
            int i = 0;
            // Values are assigned by position; the array must hold at least as many items as there
            // are fields, and extra items are ignored. With 3 fields and 2 values, the third
            // assignment throws after the first two are already set.
            foreach(FieldValue fv in _fields)
            {
                fv.Value = values[i++];
            }
        }
        #endregion

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            return new SimpleRecordCacheEnumerator(this);
        }

        #endregion

    }
}
