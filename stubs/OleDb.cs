// Stand-in for System.Data.OleDb: under Mono every OleDb class throws, and the Jet provider (the Access
// database engine) is served by no registry. These classes hand the work to Mono.Data.Sqlite: the
// connection string's Data Source is opened as an SQLite database file and the SQL runs as written.
// So here the .mdb file is an SQLite database, with a table [database] holding a text column cdFile.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal readonly SqliteConnection Inner;

        public OleDbConnection(string connectionString)
        {
            // Only Data Source is read; Provider and any other keys are dropped, whereas the real
            // class hands them to the named provider.
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            Inner = new SqliteConnection(new SqliteConnectionStringBuilder
            { DataSource = (string)builder["Data Source"], FailIfMissing = true }.ConnectionString);
        }

        public void Open() { Inner.Open(); }
        public void Close() { Inner.Close(); }
        public void Dispose() { Inner.Dispose(); }
    }

    public class OleDbCommand
    {
        private readonly SqliteCommand inner;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            inner = new SqliteCommand(cmdText, connection.Inner);
            Parameters = new OleDbParameterCollection(inner);
        }

        public OleDbParameterCollection Parameters { get; }
        public int ExecuteNonQuery() { return inner.ExecuteNonQuery(); }

        // Jet's COUNT gives an Int32 where SQLite gives an Int64
        public object ExecuteScalar()
        {
            object value = inner.ExecuteScalar();
            return value is long number ? checked((int)number) : value;
        }

        public OleDbDataReader ExecuteReader() { return new OleDbDataReader(inner.ExecuteReader()); }
        public void Dispose() { inner.Dispose(); }
    }

    public class OleDbParameterCollection
    {
        private readonly SqliteCommand command;

        internal OleDbParameterCollection(SqliteCommand command) { this.command = command; }

        // OleDb binds "?" by position, so the name is not handed on
        public void AddWithValue(string parameterName, object value) { command.Parameters.AddWithValue(null, value); }
    }

    public class OleDbDataReader
    {
        private readonly SqliteDataReader inner;

        internal OleDbDataReader(SqliteDataReader inner) { this.inner = inner; }

        public bool Read() { return inner.Read(); }
        public object GetValue(int ordinal) { return inner.GetValue(ordinal); }
        public void Close() { inner.Close(); }
        public void Dispose() { inner.Dispose(); }
    }

    public class OleDbDataAdapter
    {
        private readonly SqliteDataAdapter inner;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            inner = new SqliteDataAdapter(selectCommandText, selectConnection.Inner);
        }

        public int Fill(DataSet dataSet, string srcTable) { return inner.Fill(dataSet, srcTable); }
        public void Dispose() { inner.Dispose(); }
    }
}
