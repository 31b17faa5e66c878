using System;

namespace QuaraNo.Orm
{
    /// <summary>
    /// Value of a field, with its old value and dirty state
    /// </summary>
    public class FieldValue
    {
        private iMetaDataField _metadata;
        private object _value = null;
        private object _oldvalue = null;
        private bool _dirty = false;

        #region Constructors
        /// <summary>
        /// Create an empty value for a field
        /// </summary>
        /// <param name="field">Field the value belongs to</param>
        public FieldValue(iMetaDataField field)
        {
            _metadata = field;
        }
        /// <summary>
        /// Create a clean value for a field
        /// </summary>
        /// <param name="field">Field the value belongs to</param>
        /// <param name="value">Value of the field</param>
        public FieldValue(iMetaDataField field, object value)
        {
            _metadata = field;
            _value = value;
            _oldvalue = value;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Field the value belongs to
        /// </summary>
        public iMetaDataField MetaData
        {
            get
            {
                return _metadata;
            }
        }
        /// <summary>
        /// Current value; setting another value marks it dirty
        /// </summary>
        public object Value
        {
            get
            {
                return _value;
            }
            set
            {
                if (Equals(_value, value))
                    return;
                if (!_dirty)
                {
                    _oldvalue = _value;
                    _dirty = true;
                }
                _value = value;
            }
        }
        /// <summary>
        /// Value before the first change
        /// </summary>
        public object OldValue
        {
            get
            {
                return _oldvalue;
            }
        }
        /// <summary>
        /// True when the value was changed
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return _dirty;
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Make the current value the clean one
        /// </summary>
        public void ResetDirty()
        {
            _oldvalue = _value;
            _dirty = false;
        }
        /// <summary>
        /// Get the value as a type
        /// </summary>
        /// <typeparam name="T">Type to return</typeparam>
        /// <returns>The value converted to T</returns>
        public T As<T>()
        {
            if (_value == null)
                return default(T);
            if (_value is T typed)
                return typed;
            if (typeof(T).IsEnum)
                return (T)Enum.Parse(typeof(T), _value.ToString());
            return (T)Convert.ChangeType(_value, typeof(T));
        }
        #endregion
    }
}
