// Stand-in for the FreeSql ORM, which no registry here serves: only the members that this project
// calls, doing their work on Microsoft.Data.Sqlite through one connection.
using Microsoft.Data.Sqlite;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

/// <summary>
/// The ORM: raw SQL through Ado, tables through CodeFirst.
/// </summary>
public interface IFreeSql
{
    FreeSql.SqliteFreeSql Ado { get; }
    FreeSql.SqliteFreeSql CodeFirst { get; }
}

namespace FreeSql.Internal.Model
{
}

namespace FreeSql
{
    /// <summary>
    /// The databases.
    /// </summary>
    public enum DataType { Sqlite }

    /// <summary>
    /// Builds an IFreeSql from a connection string.
    /// </summary>
    public class FreeSqlBuilder
    {
        private string _connectionString;

        public FreeSqlBuilder UseConnectionString(DataType dataType, string connectionString)
        {
            _connectionString = connectionString;
            return this;
        }

        public IFreeSql Build() => new SqliteFreeSql(_connectionString);
    }

    /// <summary>
    /// IFreeSql on one open SQLite connection.
    /// </summary>
    public class SqliteFreeSql : IFreeSql
    {
        private readonly SqliteConnection _connection;

        public SqliteFreeSql(string connectionString)
        {
            _connection = new SqliteConnection(connectionString);
            _connection.Open();
        }

        public SqliteFreeSql Ado => this;

        public SqliteFreeSql CodeFirst => this;

        public DbParameter[] GetDbParamtersByObject(object obj) => obj == null ? [] :
            obj.GetType().GetProperties().Select(p => new SqliteParameter(p.Name, p.GetValue(obj))).ToArray<DbParameter>();

        public T QuerySingle<T>(CommandType cmdType, string cmdText, params DbParameter[] cmdParms)
        {
            using var reader = Command(cmdText, cmdParms).ExecuteReader();
            if (!reader.Read()) return default;
            var row = new Dictionary<string, object>();
            for (var i = 0; i < reader.FieldCount; i++) row[reader.GetName(i)] = reader.GetValue(i);
            return (T)(object)row;
        }

        public int ExecuteNonQuery(string cmdText, object parms = null)
        {
            using var command = Command(cmdText, GetDbParamtersByObject(parms));
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Makes the entity's table, a column for each property, if it does not exist.
        /// </summary>
        public void SyncStructure<TEntity>()
        {
            var columns = typeof(TEntity).GetProperties().Select(p => $"\"{p.Name}\"");
            ExecuteNonQuery($"CREATE TABLE IF NOT EXISTS \"{typeof(TEntity).Name}\" ({string.Join(", ", columns)})");
        }

        private SqliteCommand Command(string cmdText, DbParameter[] cmdParms)
        {
            var command = _connection.CreateCommand();
            command.CommandText = cmdText;
            command.Parameters.AddRange(cmdParms);
            return command;
        }
    }
}
