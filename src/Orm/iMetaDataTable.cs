using System.Collections.Generic;

namespace QuaraNo.Orm
{
    /// <summary>
    /// Description of a table, enumerable as its fields
    /// </summary>
    public interface iMetaDataTable : IEnumerable<iMetaDataField>
    {
    }
}
