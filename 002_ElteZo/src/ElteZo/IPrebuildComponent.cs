namespace ElteZo
{
    /// <summary>
    /// Marks a component that a prefab holds to build its content when it is loaded (an external
    /// prefab, an asset container).
    /// </summary>
    public interface IPrebuildComponent
    {
    }
}
