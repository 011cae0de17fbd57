/*
 * Declares a command binding: a settable command name and Execute.
 */
namespace FramePlugins
{
    public interface IYMCmdBinding
    {
        string Cammand { get; set; }

        void Execute();
    }
}
