// Stand-in for the outside data framework HFFramework.Data, which no registry serves.
// It holds only the members that the data-access classes call and hands every statement on to
// MySqlConnector: a local MariaDB server whose sessions run in sql_mode=ORACLE takes Oracle's place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;

namespace HFFramework.Data
{
    /// <summary>Keeps the default connection that DABase registers, and makes a DataAccess for it.
    /// MariaDB in Oracle mode is the only database it serves, whatever the type says.</summary>
    public static class DataAccessFactory
    {
        private static string _defaultConn;

        public static void SetDefaultDatabase(string databaseType, string connectionString)
        {
            _defaultConn = connectionString;
        }

        public static DataAccess CreateDataAccess(string databaseType, string connectionString)
        {
            return new DataAccess(connectionString ?? _defaultConn);
        }
    }

    /// <summary>One parameter of a statement, written @name in its SQL.</summary>
    public class QueryParameter
    {
        public string Name;
        public object Value;
    }

    public class QueryParameterCollection : IEnumerable<QueryParameter>
    {
        private readonly List<QueryParameter> _items = new List<QueryParameter>();

        public void Add(string name, object value, DbType dbType)
        {
            _items.Add(new QueryParameter { Name = name, Value = value });
        }

        public IEnumerator<QueryParameter> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>
    /// Runs statements on the database. Each statement opens its own connection, unless a
    /// transaction is open: then all of them run on its connection until it is committed or
    /// rolled back.
    /// </summary>
    public class DataAccess
    {
        private readonly string _connectionString;
        private MySqlConnection _transConnection;
        private MySqlTransaction _transaction;

        public DataAccess(string connectionString)
        {
            _connectionString = connectionString;
        }

        public DataSet ExecuteDataset(string sql) { return ExecuteDataset(sql, null); }
        public int ExecuteNonQuery(string sql) { return ExecuteNonQuery(sql, null); }
        public object ExecuteScalar(string sql) { return ExecuteScalar(sql, null); }

        public DataSet ExecuteDataset(string sql, QueryParameterCollection parameters)
        {
            return Run(sql, parameters, command =>
            {
                DataSet ds = new DataSet();
                new MySqlDataAdapter(command).Fill(ds);
                return ds;
            });
        }

        public int ExecuteNonQuery(string sql, QueryParameterCollection parameters)
        {
            return Run(sql, parameters, command => command.ExecuteNonQuery());
        }

        public object ExecuteScalar(string sql, QueryParameterCollection parameters)
        {
            return Run(sql, parameters, command => command.ExecuteScalar());
        }

        public void BeginTransaction()
        {
            _transConnection = Open();
            _transaction = _transConnection.BeginTransaction();
        }

        public void CommitTransaction()
        {
            _transaction.Commit();
            EndTransaction();
        }

        public void RollbackTransaction()
        {
            _transaction.Rollback();
            EndTransaction();
        }

        private void EndTransaction()
        {
            _transConnection.Dispose();
            _transConnection = null;
            _transaction = null;
        }

        private MySqlConnection Open()
        {
            MySqlConnection connection = new MySqlConnection(_connectionString);
            connection.Open();
            using (MySqlCommand mode = new MySqlCommand("SET SESSION sql_mode = 'ORACLE,STRICT_TRANS_TABLES,EMPTY_STRING_IS_NULL'", connection))
                mode.ExecuteNonQuery();
            return connection;
        }

        private T Run<T>(string sql, QueryParameterCollection parameters, Func<MySqlCommand, T> work)
        {
            MySqlConnection connection = _transConnection ?? Open();
            try
            {
                using (MySqlCommand command = new MySqlCommand(OracleSql.Translate(sql), connection, _transaction))
                {
                    if (parameters != null)
                        foreach (QueryParameter p in parameters)
                            command.Parameters.AddWithValue("@" + p.Name, p.Value ?? DBNull.Value);
                    return work(command);
                }
            }
            finally
            {
                if (_transConnection == null)
                    connection.Dispose();
            }
        }
    }
}
