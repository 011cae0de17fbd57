namespace FramePlugins
{
    /// <summary>
    /// A command: a provider method tagged with CmdAttribute, taking and returning nothing.
    /// </summary>
    public delegate void Cammand();
}
