namespace ZENSANIA.Data.ORM
{
    public interface IBaseDataEntity
    {
        object this[Column column] { get; }
    }
}
