using System;
using System.Data;
using System.Reflection;
using Npgsql;

namespace UPService
{
    /// <summary>
    /// What the typed datasets share: a table of typed rows with Count and an indexer, rows whose
    /// typed getters throw StrongTypingException on a null column, and adapters over one connection.
    /// </summary>
    public abstract class TypedDataTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
    {
        /// <summary>
        /// Columns are given as pairs of name and type.
        /// </summary>
        protected TypedDataTable(string TableName, params object[] Columns)
        {
            this.TableName = TableName;
            for (int i = 0; i < Columns.Length; i += 2)
            {
                this.Columns.Add((string)Columns[i], (Type)Columns[i + 1]);
            }
        }

        public int Count { get { return Rows.Count; } }

        public TRow this[int index] { get { return (TRow)Rows[index]; } }

        protected override Type GetRowType()
        {
            return typeof(TRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return (TRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { builder }, null);
        }
    }

    public abstract class TypedDataRow : DataRow
    {
        protected TypedDataRow(DataRowBuilder rb) : base(rb) { }

        protected T Get<T>(string Column)
        {
            object value = this[Column];
            if (value is DBNull)
            {
                throw new StrongTypingException("The value for column '" + Column + "' in table '" + Table.TableName + "' is DBNull.", null);
            }
            return (T)value;
        }
    }

    public abstract class TableAdapter
    {
        public NpgsqlConnection Connection { get; set; }

        /// <summary>
        /// Parameters are given as pairs of name and value; a null value is sent as NULL.
        /// </summary>
        protected NpgsqlCommand Command(string Sql, object[] Parameters)
        {
            var command = new NpgsqlCommand(Sql, Connection);
            for (int i = 0; i < Parameters.Length; i += 2)
            {
                command.Parameters.AddWithValue((string)Parameters[i], Parameters[i + 1] ?? DBNull.Value);
            }
            return command;
        }

        protected TTable Fill<TTable>(TTable Table, string Sql, params object[] Parameters) where TTable : DataTable
        {
            using (var adapter = new NpgsqlDataAdapter(Command(Sql, Parameters)))
            {
                adapter.Fill(Table);
            }
            return Table;
        }

        /// <summary>
        /// Null when no row or a NULL value comes back.
        /// </summary>
        protected object Scalar(string Sql, params object[] Parameters)
        {
            object value = Execute(command => command.ExecuteScalar(), Sql, Parameters);
            return value is DBNull ? null : value;
        }

        protected int NonQuery(string Sql, params object[] Parameters)
        {
            return (int)Execute(command => command.ExecuteNonQuery(), Sql, Parameters);
        }

        private object Execute(Func<NpgsqlCommand, object> Run, string Sql, object[] Parameters)
        {
            bool bClosed = Connection.State == ConnectionState.Closed;
            if (bClosed) Connection.Open();
            try
            {
                using (var command = Command(Sql, Parameters))
                {
                    return Run(command);
                }
            }
            finally
            {
                if (bClosed) Connection.Close();
            }
        }
    }
}
