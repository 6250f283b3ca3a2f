namespace Garretor.Repositories
{
    /// <summary>
    /// A repository of entities.
    /// </summary>
    public interface IRepository
    {
    }

    /// <summary>
    /// Makes the tables of the entities added to it.
    /// </summary>
    public interface ICodeFirst
    {
        CodeFirstRepository CodeFirst { get; }
    }

    /// <summary>
    /// The repository on FreeSql.
    /// </summary>
    public class CodeFirstRepository(IFreeSql freeSql) : IRepository, ICodeFirst
    {
        public CodeFirstRepository CodeFirst => this;

        public void AddEntity<T>()
        {
            freeSql.CodeFirst.SyncStructure<T>();
        }
    }
}
