/*
 * Tests start-up registration against the shared GlobalManager singleton and its database file, so
 * state persists between tests; the first two call Reset before registering, then check the
 * managers and what sqlite_master lists.
 */
using FreeSql;
using Garretor.App;
using Garretor.Dispenser;
using Garretor.Repositories;
using System;
using System.Data;
using Xunit;

namespace Garretor.Tests
{
    /// <summary>
    /// The start-up registration, run on the shared GlobalManager.
    /// </summary>
    public class AppDispBuilderExtensionsTests
    {
        private const string OfType = "SELECT count(*) FROM sqlite_master WHERE type = @type";

        /// <summary>
        /// Every call reaches the same connection through the singleton.
        /// </summary>
        private static SqliteFreeSql Ado => GlobalManager.Instance.FreeSql.Ado;

        [Fact]
        [Obsolete]
        public void AppBuilderRegistersDataManagerAndTablesWithoutView()
        {
            Reset();
            ((IAppBuilder)new DispBuilder()).AddProcessDatas();
            Assert.Equal(["ProcessDataManager"], GlobalManager.Instance.Managers.Keys);
            // Eight matches the tables Reset drops: ProcessUPHEntity and ProcessDataEntity1
            // through 7.
            Assert.Equal(8, Count(OfType, new { type = "table" }));
            Assert.Equal(0, Count(OfType, new { type = "view" }));
        }

        [Fact]
        public void DispBuilderRegistersManagersAndViewOverTheTables()
        {
            Reset();
            new DispBuilder().AddProcessDatas();
            Assert.Equal(3, GlobalManager.Instance.Managers.Count);
            Ado.ExecuteNonQuery("INSERT INTO ProcessDataEntity1 (Id) VALUES (@id)", new { id = 1 });
            Ado.ExecuteNonQuery("INSERT INTO ProcessDataEntity7 (Id) VALUES (@id)", new { id = 7 });
            // Registers again after rows exist; the view then counts 2, the one row inserted into
            // each of tables 1 and 7.
            new DispBuilder().AddProcessDatas();
            Assert.Equal(1, Count(OfType, new { type = "view" }));
            Assert.Equal(2, Count("SELECT count(*) FROM ProcessDataEntity"));
        }

        [Fact]
        public void RepositoryThatIsNotCodeFirstThrows()
        {
            // PlainRepository implements IRepository but not ICodeFirst, and the call is expected
            // to throw InvalidCastException.
            Assert.Throws<InvalidCastException>(() => new PlainRepository().AddProcessDatas());
        }

        /// <summary>
        /// QuerySingle returns the first row as a dictionary keyed by column name, so the value
        /// sits under "count(*)"; SQLite gives it as a long.
        /// </summary>
        private static long Count(string sql, object parms = null) =>
            Ado.QuerySingle<dynamic>(CommandType.Text, sql, Ado.GetDbParamtersByObject(parms))["count(*)"];

        private static void Reset()
        {
            GlobalManager.Instance.Managers.Clear();
            Ado.ExecuteNonQuery("DROP VIEW IF EXISTS ProcessDataEntity");
            Ado.ExecuteNonQuery("DROP TABLE IF EXISTS ProcessUPHEntity");
            for (var i = 1; i <= 7; i++) Ado.ExecuteNonQuery($"DROP TABLE IF EXISTS ProcessDataEntity{i}");
        }

        private class PlainRepository : IRepository
        {
        }
    }
}
