namespace Garretor.Dispenser.Entities.ProcessDatas
{
    /// <summary>
    /// A process's units per hour.
    /// </summary>
    public class ProcessUPHEntity
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// A row of the view ProcessDataEntity, whose columns the seven tables share.
    /// </summary>
    public class ProcessDataEntity
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// The seven process data tables.
    /// </summary>
    public class ProcessDataEntity1 : ProcessDataEntity { }
    public class ProcessDataEntity2 : ProcessDataEntity { }
    public class ProcessDataEntity3 : ProcessDataEntity { }
    public class ProcessDataEntity4 : ProcessDataEntity { }
    public class ProcessDataEntity5 : ProcessDataEntity { }
    public class ProcessDataEntity6 : ProcessDataEntity { }
    public class ProcessDataEntity7 : ProcessDataEntity { }
}
