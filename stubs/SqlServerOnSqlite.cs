// Stand-in for SQL Server, which cannot run here: Entity Framework keeps its own SQL Server SQL
// generation, and the statements run on a SQLite file through Mono.Data.Sqlite. The text is
// rewritten where T-SQL and SQLite differ; parameters of any kind (the application passes
// SqlParameter) are bound as SQLite parameters. Named in Web.config's <entityFramework
// codeConfigurationType>, it takes the provider name System.Data.SqlClient.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Stubs.SqlServer
{
    /// <summary>
    /// Lets Entity Framework's SQL Server provider run on SQLite: the real SQL Server generator
    /// builds each command, its text and parameters are copied into a wrapper command, and on
    /// execution that wrapper rewrites the text and runs it on the wrapped SQLite connection and
    /// transaction.
    /// </summary>
    public class SqliteDbConfiguration : DbConfiguration
    {
        public const string ProviderName = "System.Data.SqlClient";

        public SqliteDbConfiguration()
        {
            SetProviderFactory(ProviderName, SqlServerOnSqliteFactory.Instance);
            SetProviderServices(ProviderName, SqlServerOnSqliteServices.Instance);
        }
    }

    public class SqlServerOnSqliteFactory : DbProviderFactory
    {
        public static readonly SqlServerOnSqliteFactory Instance = new SqlServerOnSqliteFactory();

        public override DbConnection CreateConnection()
        {
            return new SqlServerOnSqliteConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new SqlServerOnSqliteCommand();
        }

        public override DbParameter CreateParameter()
        {
            return new SqliteParameter();
        }
    }

    public class SqlServerOnSqliteServices : DbProviderServices
    {
        public static readonly SqlServerOnSqliteServices Instance = new SqlServerOnSqliteServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // Always the 2012 token without asking the server, where SqlProviderServices reads the
            // version from the connection.
            return "2012";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest("2012");
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var sqlCommand = SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            var command = new SqlServerOnSqliteCommand { CommandText = sqlCommand.CommandText };
            foreach (DbParameter parameter in sqlCommand.Parameters)
            {
                command.Parameters.Add(parameter);
            }
            return CreateCommandDefinition(command);
        }
    }

    public class SqlServerOnSqliteConnection : DbConnection
    {
        private readonly SqliteConnection connection = new SqliteConnection();
        private string connectionString;

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                var dataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? "App_Data";
                connection.ConnectionString = (value ?? "").Replace("|DataDirectory|", dataDirectory.TrimEnd('/', '\\') + "/");
            }
        }

        public override string Database { get { return "main"; } }

        public override string DataSource { get { return connection.DataSource; } }

        public override string ServerVersion { get { return "11.0.0"; } }

        public override ConnectionState State { get { return connection.State; } }

        internal SqliteConnection Inner { get { return connection; } }

        protected override DbProviderFactory DbProviderFactory { get { return SqlServerOnSqliteFactory.Instance; } }

        public override void Open()
        {
            var before = State;
            connection.Open();
            OnStateChange(new StateChangeEventArgs(before, State));
        }

        public override void Close()
        {
            var before = State;
            connection.Close();
            if (before != State)
            {
                OnStateChange(new StateChangeEventArgs(before, State));
            }
        }

        /// <summary>
        /// Does nothing and Database stays main, where SqlConnection switches to the named
        /// database.
        /// </summary>
        public override void ChangeDatabase(string databaseName)
        {
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // The requested isolation level is ignored, and SQLite begins the transaction with its
            // own default.
            return new SqlServerOnSqliteTransaction(this, connection.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlServerOnSqliteCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
                connection.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class SqlServerOnSqliteTransaction : DbTransaction
    {
        private readonly SqlServerOnSqliteConnection connection;

        public SqlServerOnSqliteTransaction(SqlServerOnSqliteConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        internal SqliteTransaction Inner { get; private set; }

        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }

        protected override DbConnection DbConnection { get { return connection; } }

        public override void Commit()
        {
            Inner.Commit();
        }

        public override void Rollback()
        {
            Inner.Rollback();
        }
    }

    public class SqlServerOnSqliteCommand : DbCommand, ICloneable
    {
        private readonly ParameterCollection parameters = new ParameterCollection();

        // Entity Framework clones the command of a definition for each execution.
        public object Clone()
        {
            var clone = new SqlServerOnSqliteCommand { CommandText = CommandText, Connection = Connection, Transaction = Transaction };
            foreach (DbParameter parameter in parameters)
            {
                clone.Parameters.Add(parameter);
            }
            return clone;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        /// <summary>
        /// Cancel and Prepare do nothing here, unlike SqlCommand, which can stop a running command
        /// or prepare it on the server.
        /// </summary>
        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new SqliteParameter();
        }

        private SqliteCommand Build()
        {
            // CommandType and CommandTimeout are never read, so stored procedures and timeouts
            // that SqlCommand honours have no effect.
            var command = new SqliteCommand(Rewrite(CommandText), ((SqlServerOnSqliteConnection)DbConnection).Inner);
            var transaction = DbTransaction as SqlServerOnSqliteTransaction;
            if (transaction != null)
            {
                command.Transaction = transaction.Inner;
            }
            foreach (DbParameter parameter in parameters)
            {
                // Only name and value are copied, so direction, type and size are dropped and
                // output parameters are never filled as SqlCommand fills them; null becomes
                // DBNull, and every name gets a single leading @.
                command.Parameters.Add(new SqliteParameter("@" + parameter.ParameterName.TrimStart('@'), parameter.Value ?? DBNull.Value));
            }
            return command;
        }

        public override int ExecuteNonQuery()
        {
            using (var command = Build())
            {
                return command.ExecuteNonQuery();
            }
        }

        public override object ExecuteScalar()
        {
            using (var command = Build())
            {
                return command.ExecuteScalar();
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Build().ExecuteReader(behavior);
        }

        /// <summary>
        /// Turns the T-SQL that Entity Framework and the application write into SQLite's dialect.
        /// </summary>
        public static string Rewrite(string sql)
        {
            sql = sql.Replace("[dbo].", "");
            sql = Regex.Replace(sql, @"\bINSERT \[", "INSERT INTO [");
            sql = Regex.Replace(sql, @"\bDELETE \[", "DELETE FROM [");
            sql = Regex.Replace(sql, @"(VALUES \([^;]*?\))(\s*)(SELECT)", "$1;$2$3");
            sql = Regex.Replace(sql, @"scope_identity\(\)", "last_insert_rowid()", RegexOptions.IgnoreCase);
            sql = sql.Replace("@@ROWCOUNT", "changes()");
            sql = sql.Replace("N'", "'");
            return RewriteTop(sql);
        }

        // SELECT TOP (n) ... becomes SELECT ... LIMIT n, the LIMIT placed where that SELECT's
        // parenthesis level closes.
        private static string RewriteTop(string sql)
        {
            // For "(SELECT TOP (1) [a] FROM t) AS x" the scan stops at the unmatched closing
            // parenthesis, giving "(SELECT [a] FROM t LIMIT 1 ) AS x"; with no enclosing
            // parenthesis the LIMIT goes at the end.
            var match = Regex.Match(sql, @"SELECT TOP \((\d+)\) ");
            while (match.Success)
            {
                var builder = new StringBuilder(sql);
                var depth = 0;
                var end = sql.Length;
                for (var i = match.Index + match.Length; i < sql.Length; i++)
                {
                    if (sql[i] == '\'')
                    {
                        i = sql.IndexOf('\'', i + 1);
                        if (i < 0) break;
                    }
                    else if (sql[i] == '(') depth++;
                    else if (sql[i] == ')' && depth-- == 0)
                    {
                        end = i;
                        break;
                    }
                }
                builder.Insert(end, " LIMIT " + match.Groups[1].Value + " ");
                builder.Remove(match.Index, match.Length).Insert(match.Index, "SELECT ");
                sql = builder.ToString();
                match = Regex.Match(sql, @"SELECT TOP \((\d+)\) ");
            }
            return sql;
        }

        private class ParameterCollection : DbParameterCollection
        {
            private readonly List<DbParameter> items = new List<DbParameter>();

            public override int Count { get { return items.Count; } }
            public override object SyncRoot { get { return items; } }

            public override int Add(object value)
            {
                items.Add((DbParameter)value);
                return items.Count - 1;
            }

            public override void AddRange(Array values)
            {
                foreach (var value in values) Add(value);
            }

            public override void Clear()
            {
                items.Clear();
            }

            public override bool Contains(object value)
            {
                return items.Contains((DbParameter)value);
            }

            public override bool Contains(string value)
            {
                return IndexOf(value) >= 0;
            }

            public override void CopyTo(Array array, int index)
            {
                ((ICollection)items).CopyTo(array, index);
            }

            public override IEnumerator GetEnumerator()
            {
                return items.GetEnumerator();
            }

            public override int IndexOf(object value)
            {
                return items.IndexOf((DbParameter)value);
            }

            public override int IndexOf(string parameterName)
            {
                return items.FindIndex(p => p.ParameterName.TrimStart('@') == parameterName.TrimStart('@'));
            }

            public override void Insert(int index, object value)
            {
                items.Insert(index, (DbParameter)value);
            }

            public override void Remove(object value)
            {
                items.Remove((DbParameter)value);
            }

            public override void RemoveAt(int index)
            {
                items.RemoveAt(index);
            }

            public override void RemoveAt(string parameterName)
            {
                items.RemoveAt(IndexOf(parameterName));
            }

            protected override DbParameter GetParameter(int index)
            {
                return items[index];
            }

            protected override DbParameter GetParameter(string parameterName)
            {
                return items[IndexOf(parameterName)];
            }

            protected override void SetParameter(int index, DbParameter value)
            {
                items[index] = value;
            }

            protected override void SetParameter(string parameterName, DbParameter value)
            {
                items[IndexOf(parameterName)] = value;
            }
        }
    }
}
