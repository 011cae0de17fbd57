namespace FramePlugins
{
    /// <summary>
    /// What a binding listens to: model properties or provider commands.
    /// </summary>
    public enum BindingFilter
    {
        Properties,
        Commands,
    }
}
