// Stand-in for the database cursor of the _belmeVia.K2 library (not in the repository, not served): the members
// that K2_Base calls, over System.Data's ODBC, OleDb and SQL Server providers. A query is known by its handle.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace _belmeVia.K2.Server
{
    public class K2Database
    {
        private DbConnection _connection;
        private readonly Dictionary<uint, DbDataReader> _queries = new Dictionary<uint, DbDataReader>();
        private uint _lastQuery;

        /// <summary>
        /// Closes what is open, then opens the new connection; false when it cannot be opened.
        /// </summary>
        private bool Open(Func<DbConnection> create)
        {
            Close();
            try
            {
                _connection = create();
                _connection.Open();
                return true;
            }
            catch (Exception ex) when (ex is DbException || ex is ArgumentException || ex is InvalidOperationException || ex is DllNotFoundException || ex is NotImplementedException)
            {
                _connection = null;
                return false;
            }
        }

        public bool OpenOdbc(string connection)
        {
            return Open(() => new OdbcConnection(connection));
        }

        /// <summary>
        /// Mono has no OleDb: its OleDbConnection throws from the constructor and again from the finalizer,
        /// which ends the process, so none is made there.
        /// </summary>
        public bool OpenOleDb(string connection)
        {
            if (Type.GetType("Mono.Runtime") != null)
            {
                Close();
                return false;
            }
            return Open(() => new OleDbConnection(connection));
        }

        public bool OpenSql(string connection)
        {
            return Open(() => new SqlConnection(connection));
        }

        public void Close()
        {
            foreach (uint hQuery in new List<uint>(_queries.Keys))
                QueryClose(hQuery);
            if (_connection != null)
                _connection.Dispose();
            _connection = null;
        }

        /// <summary>
        /// Runs the query on the open connection and gives its handle, 0 when nothing is open or it fails.
        /// </summary>
        public uint Query(string sql)
        {
            if (_connection == null)
                return 0;
            try
            {
                using (DbCommand command = _connection.CreateCommand())
                {
                    command.CommandText = sql;
                    _queries[++_lastQuery] = command.ExecuteReader();
                }
                return _lastQuery;
            }
            catch (DbException)
            {
                return 0;
            }
        }

        public void QueryClose(uint hQuery)
        {
            DbDataReader reader;
            if (_queries.TryGetValue(hQuery, out reader))
            {
                reader.Dispose();
                _queries.Remove(hQuery);
            }
        }

        /// <summary>
        /// Steps the query to its next row; false at the end or for an unknown handle.
        /// </summary>
        public bool QueryNext(uint hQuery)
        {
            DbDataReader reader;
            return _queries.TryGetValue(hQuery, out reader) && reader.Read();
        }
    }
}
