// Stand-in for UnityEngine's RenderSettings and QualitySettings (no Unity here): the code only names
// these types (typeof, for its Lua wrapper list); no member of them is called.
namespace UnityEngine
{
    public sealed class RenderSettings : Object { RenderSettings() { } }
    public sealed class QualitySettings : Object { QualitySettings() { } }
}
