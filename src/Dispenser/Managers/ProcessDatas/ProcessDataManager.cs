using Garretor.Repositories;

namespace Garretor.Dispenser.Managers.ProcessDatas
{
    /// <summary>
    /// 工程数据管理器: the process data, on the repository.
    /// </summary>
    public class ProcessDataManager(IRepository repository)
    {
        public IRepository Repository { get; } = repository;
    }
}
