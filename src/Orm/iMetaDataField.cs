namespace QuaraNo.Orm
{
    /// <summary>
    /// Description of a field
    /// </summary>
    public interface iMetaDataField
    {
        /// <summary>
        /// Name of the field
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Full name of the field, such as Orders.Customer
        /// </summary>
        string StrongName { get; }
    }
}
