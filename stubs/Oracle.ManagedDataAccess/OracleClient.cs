// Stand-in for ODP.NET (Oracle.ManagedDataAccess), which no registry here serves, with only the
// members that DTE calls. Every call is handed on to a PostgreSQL server through Npgsql:
// PostgreSQL stands in for the Oracle server. A stored procedure is called as a PostgreSQL
// function by its parameter names; a RefCursor output parameter is left out, and the function's
// own rows are the result. Oracle's to_date keeps the time of day, PostgreSQL's does not: to_date(
// in a command's text goes on as to_timestamp(, which reads the same format. A failed statement in
// a transaction undoes only itself, as on Oracle: each runs behind a savepoint.
using Npgsql;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;

namespace Oracle.ManagedDataAccess.Client
{
    public enum OracleDbType
    {
        RefCursor
    }

    public class OracleException : DbException
    {
        public OracleException(PostgresException inner)
            : base(inner.Message, inner)
        {
            // ORA-00001 unique constraint violated; other server errors take ORA-20000, the number
            // of an error raised by a procedure
            Number = inner.SqlState == PostgresErrorCodes.UniqueViolation ? 1 : 20000;
        }

        public int Number { get; }

        internal static T Wrap<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (PostgresException ex)
            {
                throw new OracleException(ex);
            }
        }
    }

    public class OracleConnection : DbConnection
    {
        internal readonly NpgsqlConnection Inner;

        public OracleConnection(string connectionString)
        {
            // HOST, PORT and SERVICE_NAME of the descriptor, User Id and Password
            string Part(string name) => Regex.Match(connectionString, @"\b" + name + @"\s*=\s*([^);]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
            Inner = new NpgsqlConnection(new NpgsqlConnectionStringBuilder
            {
                Host = Part("HOST"),
                Port = int.TryParse(Part("PORT"), out int port) ? port : 5432,
                Database = Part("SERVICE_NAME"),
                Username = Part("User Id"),
                Password = Part("Password")
            }.ConnectionString);
        }

        public static void ClearAllPools() => NpgsqlConnection.ClearAllPools();

        public override string ConnectionString { get => Inner.ConnectionString; set => Inner.ConnectionString = value; }
        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        public override void Close() => Inner.Close();
        public override void Open() => OracleException.Wrap(() => { Inner.Open(); return 0; });
        public new OracleTransaction BeginTransaction() => new OracleTransaction(this, Inner.BeginTransaction());
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => BeginTransaction();
        protected override DbCommand CreateDbCommand() => new OracleCommand { Connection = this };

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public class OracleTransaction : DbTransaction
    {
        private readonly OracleConnection connection;
        internal readonly NpgsqlTransaction Inner;

        internal OracleTransaction(OracleConnection connection, NpgsqlTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;
        protected override DbConnection DbConnection => connection;
        public override void Commit() => OracleException.Wrap(() => { Inner.Commit(); return 0; });
        public override void Rollback() => Inner.Rollback();
    }

    public class OracleParameter : DbParameter
    {
        public OracleParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        /// <summary>
        /// The type argument is ignored and DbType stays String, unlike ODP.NET, which sets the
        /// parameter's OracleDbType from it.
        /// </summary>
        public OracleParameter(string parameterName, OracleDbType type, ParameterDirection direction)
        {
            ParameterName = parameterName;
            Direction = direction;
        }

        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() => DbType = DbType.String;
    }

    public class OracleCommand : DbCommand
    {
        private readonly NpgsqlCommand inner = new NpgsqlCommand();

        public new OracleConnection Connection { get; set; }
        public new OracleTransaction Transaction { get; set; }
        public new OracleParameterCollection Parameters { get; } = new OracleParameterCollection();

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get => Connection; set => Connection = (OracleConnection)value; }
        protected override DbTransaction DbTransaction { get => Transaction; set => Transaction = (OracleTransaction)value; }
        protected override DbParameterCollection DbParameterCollection => Parameters;

        public override void Cancel() => inner.Cancel();
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new OracleParameter(null, null);
        public override int ExecuteNonQuery() => OracleException.Wrap(() => Statement(() => Bind().ExecuteNonQuery()));
        /// <summary>
        /// Only ExecuteNonQuery runs behind the savepoint. A scalar or reader call that fails
        /// inside a transaction leaves the PostgreSQL transaction aborted for every later
        /// statement, whereas on Oracle only that statement is undone.
        /// </summary>
        public override object ExecuteScalar() => OracleException.Wrap(() => Bind().ExecuteScalar());
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => OracleException.Wrap(() => Bind().ExecuteReader(behavior));

        private T Statement<T>(Func<T> call)
        {
            if (Transaction == null)
                return call();
            Transaction.Inner.Save("statement");
            try
            {
                T result = call();
                Transaction.Inner.Release("statement");
                return result;
            }
            catch (PostgresException)
            {
                Transaction.Inner.Rollback("statement");
                throw;
            }
        }

        /// <summary>
        /// Builds the Npgsql command: a procedure becomes "SELECT * FROM proc(name => @name, ...)"
        /// over its input parameters, their '@' or ':' taken off.
        /// </summary>
        private NpgsqlCommand Bind()
        {
            inner.Connection = Connection.Inner;
            inner.Transaction = Transaction?.Inner;
            inner.CommandTimeout = CommandTimeout;
            inner.Parameters.Clear();
            // Only Input parameters are sent, and they go by name with '@' or ':' removed, so
            // their order does not matter and output parameters never get a value back. ODP.NET
            // binds by position unless BindByName is set, and it fills an output RefCursor
            // parameter with a cursor.
            var inputs = Parameters.Cast<DbParameter>().Where(p => p.Direction == ParameterDirection.Input).ToList();
            foreach (DbParameter p in inputs)
            {
                inner.Parameters.AddWithValue(p.ParameterName.TrimStart('@', ':'), p.Value ?? DBNull.Value);
            }
            inner.CommandText = CommandType == CommandType.StoredProcedure
                ? "SELECT * FROM " + CommandText + "(" + string.Join(", ", inner.Parameters.Select(p => p.ParameterName + " => @" + p.ParameterName)) + ")"
                : Regex.Replace(CommandText, @"\bto_date\(", "to_timestamp(", RegexOptions.IgnoreCase);
            return inner;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public class OracleParameterCollection : DbParameterCollection
    {
        private readonly List<DbParameter> items = new List<DbParameter>();

        public override int Count => items.Count;
        public override object SyncRoot => items;
        public override int Add(object value)
        {
            items.Add((DbParameter)value);
            return items.Count - 1;
        }
        public override void AddRange(Array values)
        {
            foreach (object value in values)
                Add(value);
        }
        public override void Clear() => items.Clear();
        public override bool Contains(object value) => items.Contains((DbParameter)value);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => items.GetEnumerator();
        public override int IndexOf(object value) => items.IndexOf((DbParameter)value);
        public override int IndexOf(string parameterName) => items.FindIndex(p => p.ParameterName == parameterName);
        public override void Insert(int index, object value) => items.Insert(index, (DbParameter)value);
        public override void Remove(object value) => items.Remove((DbParameter)value);
        public override void RemoveAt(int index) => items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => items.RemoveAt(IndexOf(parameterName));
        protected override DbParameter GetParameter(int index) => items[index];
        protected override DbParameter GetParameter(string parameterName) => items[IndexOf(parameterName)];
        protected override void SetParameter(int index, DbParameter value) => items[index] = value;
        protected override void SetParameter(string parameterName, DbParameter value) => items[IndexOf(parameterName)] = value;
    }

    public class OracleDataAdapter : DbDataAdapter
    {
        public new OracleCommand SelectCommand { get => (OracleCommand)base.SelectCommand; set => base.SelectCommand = value; }
    }
}
