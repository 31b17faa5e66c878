namespace QuaraNo.Common.Mimetypes
{
    /// <summary>
    /// Kind of file a file handler works on
    /// </summary>
    public enum FileType
    {
        Unknown,
        Text,
        Csv,
        Xml,
        Binary
    }
}
