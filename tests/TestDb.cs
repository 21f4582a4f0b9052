using System;
using System.Configuration;
using HFFramework.Data;

namespace PELVETRO.Tests
{
    /// <summary>The test database, for the rows that the tests make up themselves.</summary>
    internal static class TestDb
    {
        public static readonly DataAccess Db = new DataAccess(ConfigurationManager.AppSettings["ConnectionString"]);

        /// <summary>A fresh number from a sequence, for the id of such a row.</summary>
        public static decimal Next(string sequence)
        {
            return Convert.ToDecimal(Db.ExecuteScalar("select " + sequence + ".nextval from dual"));
        }
    }
}
