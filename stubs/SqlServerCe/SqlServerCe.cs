// Stand-in for System.Data.SqlServerCe, the SQL Server Compact provider that IC's RequestProcessor
// and ReportGeneration keep their database in (VMS.sdf). No registry serves that provider, so these
// classes hand the work on to SQLite through Mono's Mono.Data.Sqlite, and SqlCeDialect turns the
// SQL Server Compact statements the callers send into SQLite ones. Only the members the callers use.
// The Password of a connection string is not applied: SQLite here has no encryption.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public enum RepairOption
    {
        RecoverCorruptedRows
    }

    public class SqlCeException : Exception
    {
        /// <summary>SQL Server Compact's number for a damaged database file.</summary>
        internal const int DATABASE_CORRUPTED = 25017;

        public SqlCeException(string message, int nativeError, Exception inner) : base(message, inner)
        {
            NativeError = nativeError;
        }

        public int NativeError { get; }

        /// <summary>A damaged or foreign file gets SQL Server Compact's 25017; any other error keeps SQLite's code.</summary>
        internal static SqlCeException From(SqliteException e)
        {
            bool damaged = e.ErrorCode == SQLiteErrorCode.Corrupt || e.ErrorCode == SQLiteErrorCode.NotADatabase;
            return new SqlCeException(e.Message, damaged ? DATABASE_CORRUPTED : (int)e.ErrorCode, e);
        }
    }

    public class SqlCeConnection : IDisposable
    {
        internal SqliteConnection Sqlite;

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
            Database = FileOf(connectionString);
        }

        public string ConnectionString { get; }

        /// <summary>The database file, as SQL Server Compact gives it.</summary>
        public string Database { get; }

        public ConnectionState State => Sqlite == null ? ConnectionState.Closed : Sqlite.State;

        internal static string FileOf(string connectionString)
        {
            var settings = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object file;
            if (settings.TryGetValue("DataSource", out file) || settings.TryGetValue("Data Source", out file))
                return (string)file;
            return string.Empty;
        }

        public void Open()
        {
            if (!File.Exists(Database))
                throw new SqlCeException("The database file cannot be found. [ File name = " + Database + " ]", 25046, null);
            Sqlite = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = Database, FailIfMissing = true }.ToString());
            try
            {
                Sqlite.Open();
                SqlCeDialect.Prepare(Sqlite);
            }
            catch (SqliteException e)
            {
                Close();
                throw SqlCeException.From(e);
            }
        }

        public void Close()
        {
            if (Sqlite != null)
            {
                Sqlite.Dispose();
                Sqlite = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        public SqlCeTransaction BeginTransaction()
        {
            return new SqlCeTransaction(Sqlite.BeginTransaction());
        }
    }

    public class SqlCeTransaction : IDisposable
    {
        private readonly SqliteTransaction m_transaction;

        internal SqlCeTransaction(SqliteTransaction transaction)
        {
            m_transaction = transaction;
        }

        public void Commit()
        {
            m_transaction.Commit();
        }

        public void Rollback()
        {
            m_transaction.Rollback();
        }

        public void Dispose()
        {
            m_transaction.Dispose();
        }
    }

    public class SqlCeParameter : IDataParameter
    {
        public DbType DbType { get; set; }
        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public bool IsNullable => true;
        public string ParameterName { get; set; }
        public string SourceColumn { get; set; }
        public DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public object Value { get; set; }
    }

    public class SqlCeParameterCollection
    {
        internal readonly List<SqlCeParameter> Items = new List<SqlCeParameter>();

        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            var parameter = new SqlCeParameter { ParameterName = parameterName, Value = value };
            Items.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// A name that is not in the collection gives null in this stub, where SQL Server Compact's
        /// collection throws.
        /// </summary>
        public SqlCeParameter this[string parameterName] => Items.Find(p => p.ParameterName == parameterName);
    }

    public class SqlCeCommand : IDisposable
    {
        public SqlCeCommand()
        {
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public SqlCeConnection Connection { get; set; }
        /// <summary>
        /// This stub never reads Transaction, while SQL Server Compact runs the command inside the
        /// transaction set here.
        /// </summary>
        public SqlCeTransaction Transaction { get; set; }
        public CommandType CommandType { get; set; } = CommandType.Text;
        public SqlCeParameterCollection Parameters { get; } = new SqlCeParameterCollection();

        public int ExecuteNonQuery()
        {
            int rows = 0;
            try
            {
                // SqlCeDialect may turn one command into several SQLite statements. All of them
                // run in turn and only the last one's affected-row count is returned, while SQL
                // Server Compact runs a single statement per command.
                foreach (string statement in Statements())
                {
                    using (SqliteCommand command = ToSqlite(statement))
                    {
                        rows = command.ExecuteNonQuery();
                    }
                }
            }
            catch (SqliteException e)
            {
                throw SqlCeException.From(e);
            }
            return rows;
        }

        /// <summary>
        /// The SQLite statements for CommandText. SQL Server Compact has no stored procedures, so a
        /// StoredProcedure command fails there as here.
        /// </summary>
        internal List<string> Statements()
        {
            if (CommandType == CommandType.StoredProcedure)
                throw new SqlCeException("SQL Server Compact does not support stored procedures. [ " + CommandText + " ]", 25501, null);
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The command needs an open connection.");
            return SqlCeDialect.ToSqlite(CommandText, Connection.Sqlite);
        }

        internal SqliteCommand ToSqlite(string statement)
        {
            var command = new SqliteCommand(statement, Connection.Sqlite);
            foreach (SqlCeParameter parameter in Parameters.Items)
            {
                if (parameter.Direction != ParameterDirection.ReturnValue)
                    command.Parameters.AddWithValue(parameter.ParameterName, SqlCeDialect.Value(parameter.Value));
            }
            return command;
        }

        public void Dispose()
        {
        }
    }

    public class SqlCeDataAdapter : IDisposable
    {
        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection selectConnection)
            : this(new SqlCeCommand(selectCommandText, selectConnection))
        {
        }

        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public SqlCeCommand SelectCommand { get; set; }

        public DataTableMappingCollection TableMappings { get; } = new DataTableMappingCollection();

        /// <summary>Like any data adapter, this opens a closed connection for the query and closes it again.</summary>
        public int Fill(DataSet dataSet)
        {
            SqlCeConnection connection = SelectCommand.Connection;
            bool opened = connection.State != ConnectionState.Open;
            if (opened)
                connection.Open();
            try
            {
                List<string> statements = SelectCommand.Statements();
                // Only the last of the translated statements fills the DataSet, and any earlier
                // ones are not run.
                using (SqliteCommand command = SelectCommand.ToSqlite(statements[statements.Count - 1]))
                using (var adapter = new SqliteDataAdapter(command))
                {
                    foreach (DataTableMapping mapping in TableMappings)
                        adapter.TableMappings.Add(mapping.SourceTable, mapping.DataSetTable);
                    return adapter.Fill(dataSet);
                }
            }
            catch (SqliteException e)
            {
                throw SqlCeException.From(e);
            }
            finally
            {
                if (opened)
                    connection.Close();
            }
        }

        public IDataParameter[] GetFillParameters()
        {
            return SelectCommand.Parameters.Items.ToArray();
        }

        public void Dispose()
        {
        }
    }

    public class SqlCeEngine : IDisposable
    {
        private readonly string m_connectionString;

        public SqlCeEngine(string connectionString)
        {
            m_connectionString = connectionString;
        }

        public void CreateDatabase()
        {
            string file = SqlCeConnection.FileOf(m_connectionString);
            if (File.Exists(file))
                throw new SqlCeException("File already exists. [ File name = " + file + " ]", 25114, null);
            using (var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file }.ToString()))
            {
                connection.Open();
                using (var command = new SqliteCommand("PRAGMA user_version = 1", connection))
                    command.ExecuteNonQuery();
            }
        }

        /// <summary>SQLite's integrity check; a file that cannot even be opened fails it too.</summary>
        public bool Verify()
        {
            try
            {
                using (var connection = new SqlCeConnection(m_connectionString))
                {
                    connection.Open();
                    using (var command = new SqliteCommand("PRAGMA integrity_check", connection.Sqlite))
                        return (string)command.ExecuteScalar() == "ok";
                }
            }
            catch (SqlCeException)
            {
                return false;
            }
            catch (SqliteException)
            {
                return false;
            }
        }

        /// <summary>
        /// What SQLite can do for a damaged file: copy each table, row by row, into a new file, keep
        /// the rows that still read, and put the new file in the old one's place.
        /// </summary>
        public void Repair(string connectionString, RepairOption options)
        {
            string file = SqlCeConnection.FileOf(connectionString);
            string repaired = file + ".repaired";
            File.Delete(repaired);
            using (var source = new SqlCeConnection(connectionString))
            using (var target = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = repaired }.ToString()))
            {
                source.Open();
                target.Open();
                var schema = new DataTable();
                using (var adapter = new SqliteDataAdapter("SELECT type, name, sql FROM main.sqlite_master WHERE sql IS NOT NULL AND name NOT LIKE 'sqlite!_%' ESCAPE '!' ORDER BY type = 'table' DESC", source.Sqlite))
                    adapter.Fill(schema);
                foreach (DataRow item in schema.Rows)
                {
                    using (var create = new SqliteCommand((string)item["sql"], target))
                        create.ExecuteNonQuery();
                    if ((string)item["type"] == "table")
                        CopyRows((string)item["name"], source.Sqlite, target);
                }
            }
            File.Delete(file);
            File.Move(repaired, file);
        }

        private static void CopyRows(string table, SqliteConnection source, SqliteConnection target)
        {
            using (var select = new SqliteCommand("SELECT * FROM \"" + table + "\"", source))
            using (SqliteTransaction transaction = target.BeginTransaction())
            {
                try
                {
                    using (SqliteDataReader reader = select.ExecuteReader())
                    {
                        var names = new List<string>();
                        for (int i = 0; i < reader.FieldCount; i++)
                            names.Add("@p" + i);
                        string insert = "INSERT INTO \"" + table + "\" VALUES (" + string.Join(", ", names) + ")";
                        while (reader.Read())
                        {
                            using (var command = new SqliteCommand(insert, target, transaction))
                            {
                                for (int i = 0; i < reader.FieldCount; i++)
                                    command.Parameters.AddWithValue(names[i], SqlCeDialect.Value(reader.GetValue(i)));
                                command.ExecuteNonQuery();
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // The rest of this table cannot be read; the rows before the damage are kept.
                }
                transaction.Commit();
            }
        }

        public void Dispose()
        {
        }
    }
}
