namespace Garretor.Dispenser.Managers.ProcessReports
{
    /// <summary>
    /// The process reports, read through FreeSql.
    /// </summary>
    public class ProcessReportManager(IFreeSql freeSql)
    {
        public IFreeSql FreeSql { get; } = freeSql;
    }
}
