namespace FramePlugins
{
    /// <summary>
    /// Marks an object whose CmdAttribute methods are looked up as commands by name.
    /// </summary>
    public interface ICammandProvider
    {
    }
}
