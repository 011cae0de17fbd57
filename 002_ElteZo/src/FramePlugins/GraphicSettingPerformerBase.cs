/*
 * Static holder for the object that decides whether each GraphicLevelBehaviour may stay active.
 */
namespace FramePlugins
{
public abstract class GraphicSettingPerformerBase
{
    public static GraphicSettingPerformerBase Instance { get; set; }
    public abstract bool QueryActivityByGraphicLevel(GraphicLevelBehaviour bhv);
}
}
