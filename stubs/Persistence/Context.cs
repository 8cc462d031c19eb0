// Stand-in for the persistence framework Valvavel.Core.Persistence (not the real product):
// contexts, their "Global" and "Company" providers on SQLite files, and the scopes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Transactions;
using Mono.Data.Sqlite;
using Valvavel.Core.Persistence.Runtime;

namespace Valvavel.Core.Persistence.Runtime
{
    internal sealed class ContextManager : IContextManager
    {
        private readonly Dictionary<string, EntityContext> _contexts = new Dictionary<string, EntityContext>();
        internal readonly string DataFolder;
        internal readonly string SchemaFolder;
        internal EntityContext Root;

        public ContextManager(string dataFolder, string schemaFolder)
        {
            DataFolder = dataFolder;
            SchemaFolder = schemaFolder;
        }

        public IEntityContext GetContext(string name)
        {
            EntityContext context;
            if (!_contexts.TryGetValue(name, out context))
            {
                context = _contexts[name] = new EntityContext(this, false);
                Root = Root ?? context;
            }
            return context;
        }

        /// <summary>
        /// A context like the named one; its providers are made on first use.
        /// </summary>
        public IEntityContext CloneContext(string name)
        {
            return new EntityContext(this, true);
        }
    }

    /// <summary>
    /// Keeps the provider's connection open until disposed.
    /// </summary>
    public sealed class DatabaseConnectionScope : IDisposable
    {
        private readonly SqliteProvider _provider;

        public DatabaseConnectionScope(IDatabaseProvider provider)
        {
            _provider = (SqliteProvider)provider;
            _provider.OpenScope();
        }

        public void Dispose()
        {
            _provider.CloseScope();
        }
    }

    /// <summary>
    /// A database: "Global" is Global.db, "Company" is Company{id}.db of the host's active company,
    /// or of a fixed company when made in a cloned context.
    /// </summary>
    internal sealed class SqliteProvider : IDatabaseProvider
    {
        private readonly ContextManager _manager;
        private readonly int _companyId;
        private readonly Dictionary<Transaction, SqliteConnection> _joined = new Dictionary<Transaction, SqliteConnection>();
        private SqliteConnection _open;
        private int _scopes;

        public SqliteProvider(ContextManager manager, string name, int companyId)
        {
            _manager = manager;
            Name = name;
            _companyId = companyId;
        }

        public string Name { get; private set; }

        private string FileName
        {
            get
            {
                if (Name != "Company")
                {
                    return Name + ".db";
                }
                return "Company" + (_companyId != 0 ? _companyId : Framework.HostStandIn.ActiveCompanyId) + ".db";
            }
        }

        public object Clone()
        {
            return new SqliteProvider(_manager, Name, _companyId);
        }

        private SqliteConnection Open()
        {
            string path = Path.Combine(_manager.DataFolder, FileName);
            bool create = !File.Exists(path);
            SqliteConnection connection = new SqliteConnection("Data Source=" + path + ";Enlist=N");
            connection.Open();
            Execute(connection, "PRAGMA foreign_keys = ON");
            if (create)
            {
                Execute(connection, File.ReadAllText(Path.Combine(_manager.SchemaFolder, Name + ".sql")));
            }
            return connection;
        }

        internal static void Execute(SqliteConnection connection, string sql)
        {
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs work on a connection: the one of the ambient transaction (begun on first use and
        /// finished with it), else the one a DatabaseConnectionScope keeps open, else a new one.
        /// </summary>
        internal T Use<T>(Func<SqliteConnection, T> work)
        {
            Transaction transaction = Transaction.Current;
            SqliteConnection connection;
            if (transaction != null)
            {
                if (!_joined.TryGetValue(transaction, out connection))
                {
                    connection = _joined[transaction] = Open();
                    Execute(connection, "BEGIN");
                    transaction.EnlistVolatile(new JoinedTransaction(this, transaction), EnlistmentOptions.None);
                }
                return work(connection);
            }
            if (_open != null)
            {
                return work(_open);
            }
            using (connection = Open())
            {
                return work(connection);
            }
        }

        internal void OpenScope()
        {
            if (_scopes++ == 0)
            {
                _open = Open();
            }
        }

        internal void CloseScope()
        {
            if (--_scopes == 0)
            {
                _open.Dispose();
                _open = null;
            }
        }

        public void Dispose()
        {
            if (_open != null)
            {
                _open.Dispose();
                _open = null;
                _scopes = 0;
            }
        }

        private sealed class JoinedTransaction : IEnlistmentNotification
        {
            private readonly SqliteProvider _provider;
            private readonly Transaction _transaction;

            public JoinedTransaction(SqliteProvider provider, Transaction transaction)
            {
                _provider = provider;
                _transaction = transaction;
            }

            private void End(Enlistment enlistment, string sql)
            {
                SqliteConnection connection = _provider._joined[_transaction];
                _provider._joined.Remove(_transaction);
                if (sql != null)
                {
                    Execute(connection, sql);
                }
                connection.Dispose();
                enlistment.Done();
            }

            public void Prepare(PreparingEnlistment preparingEnlistment)
            {
                preparingEnlistment.Prepared();
            }

            public void Commit(Enlistment enlistment)
            {
                End(enlistment, "COMMIT");
            }

            public void Rollback(Enlistment enlistment)
            {
                End(enlistment, "ROLLBACK");
            }

            public void InDoubt(Enlistment enlistment)
            {
                End(enlistment, null);
            }
        }
    }
}

namespace Valvavel.Core.Persistence
{
    internal sealed class EntityContext : IEntityContext
    {
        private readonly ContextManager _manager;
        private readonly bool _cloned;
        private readonly Dictionary<string, IDatabaseProvider> _providers = new Dictionary<string, IDatabaseProvider>();

        public EntityContext(ContextManager manager, bool cloned)
        {
            _manager = manager;
            _cloned = cloned;
        }

        /// <summary>
        /// A provider is made on first use; a cloned context's "Company" provider stays on the company
        /// that the host has open at that moment.
        /// </summary>
        public IDatabaseProvider GetProviderInstance(string name)
        {
            IDatabaseProvider provider;
            if (!_providers.TryGetValue(name, out provider))
            {
                provider = _providers[name] = new SqliteProvider(_manager, name,
                    _cloned && name == "Company" ? Framework.HostStandIn.OpenedCompanyId : 0);
            }
            return provider;
        }

        public void SetProviderInstance(IDatabaseProvider provider)
        {
            _providers[provider.Name] = provider;
        }

        public void Dispose()
        {
            foreach (IDatabaseProvider provider in _providers.Values)
            {
                provider.Dispose();
            }
        }
    }

    /// <summary>
    /// Makes a context the current one of this thread until disposed; without a scope the first
    /// context got from the context manager is current.
    /// </summary>
    public sealed class EntityContextScope : IDisposable
    {
        [ThreadStatic]
        private static EntityContextScope _current;

        private readonly EntityContextScope _previous;
        private readonly IEntityContext _context;

        public EntityContextScope(IEntityContext context)
        {
            _context = context;
            _previous = _current;
            _current = this;
        }

        internal static IEntityContext CurrentContext
        {
            get
            {
                return _current != null ? _current._context
                    : ((ContextManager)PersistenceKernel.Instance.GetService<IContextManager>()).Root;
            }
        }

        public void Dispose()
        {
            _current = _previous;
        }
    }
}
