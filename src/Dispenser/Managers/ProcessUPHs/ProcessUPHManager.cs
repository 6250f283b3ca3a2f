using Garretor.Repositories;

namespace Garretor.Dispenser.Managers.ProcessUPHs
{
    /// <summary>
    /// The process's units per hour, on the repository.
    /// </summary>
    public class ProcessUPHManager(IRepository repository)
    {
        public IRepository Repository { get; } = repository;
    }
}
