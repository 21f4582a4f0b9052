using System;
using PELVETRO.BLL.Content;
using PELVETRO.Model.Content;

// Adds a column (CMS category) through CategoryBL and prints it back from the database.
class Program
{
    static void Main(string[] args)
    {
        CategoryBL bl = new CategoryBL();
        Category column = new Category { CID = bl.GetPK(), SID = 1, ParentCid = 0, ColumnName = args.Length > 0 ? args[0] : "News" };
        bl.Add(column);
        Category back = bl.GetCategory(column.CID);
        Console.WriteLine("column " + back.CID + ": " + back.ColumnName);
    }
}
