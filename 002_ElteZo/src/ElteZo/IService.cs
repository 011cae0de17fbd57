namespace ElteZo
{
    /// <summary>
    /// Marks a class as a service that Services and the stages can register and hand out by type.
    /// </summary>
    public interface IService
    {
    }
}
