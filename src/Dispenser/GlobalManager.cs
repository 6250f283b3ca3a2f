/*
 * Holds one shared SQLite database on ProcessData.db, a repository over it, and managers stored by
 * name.
 */
using FreeSql;
using Garretor.Repositories;
using System.Collections.Generic;

namespace Garretor.Dispenser
{
    /// <summary>
    /// The shared database, repository and managers, kept by name.
    /// </summary>
    public class GlobalManager
    {
        public static GlobalManager Instance { get; } = new GlobalManager();

        public IFreeSql FreeSql { get; } = new FreeSqlBuilder().UseConnectionString(DataType.Sqlite, "Data Source=ProcessData.db").Build();

        public IRepository Repository { get; }

        public Dictionary<string, object> Managers { get; } = new();

        private GlobalManager()
        {
            // Field initializers run before this body, so FreeSql is already built here.
            Repository = new CodeFirstRepository(FreeSql);
        }

        public void InstantiateManager(string name, object manager)
        {
            // Assigning by indexer replaces a manager already under this name.
            Managers[name] = manager;
        }
    }
}
