namespace FramePlugins
{
    /// <summary>
    /// Marks an effect attached to an object that the graphic settings show or hide.
    /// </summary>
    public interface IAttachedEffectBehaviour
    {
    }
}
