using System;
using System.Collections.Generic;
using QuaraNo.Common.Mimetypes;
using QuaraNo.IO;
using QuaraNo.Orm;

// Usage: RecordExample <file> <id> <customer>
OrdersFile file = new OrdersFile();
file.Filename = args[0];
Console.WriteLine("File: " + file.Filename + " (" + file.FileType + ")");

SimpleRecordCache order = new SimpleRecordCache(new List<iMetaDataField>
{
    new OrderField("Id"),
    new OrderField("Customer")
});
order.Fill(new object[] { args[1], args[2] });
Console.WriteLine("Id: " + order.Value<int>("Id"));
Console.WriteLine("Customer: " + order["Customer"]);

/// <summary>
/// The caller's file handler
/// </summary>
class OrdersFile : FileCollectionBase
{
    public OrdersFile() : base(FileType.Csv)
    {
    }
}

/// <summary>
/// The caller's field of the Orders table
/// </summary>
class OrderField : iMetaDataField
{
    public OrderField(string name)
    {
        Name = name;
    }
    public string Name { get; }
    public string StrongName
    {
        get
        {
            return "Orders." + Name;
        }
    }
}
