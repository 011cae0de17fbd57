// Stand-in for UnityEngine's Caching (no Unity here): there is no bundle cache (WWW.LoadFromCacheOrDownload always
// downloads), so it is always ready.
namespace UnityEngine
{
    public static class Caching
    {
        public static bool ready { get { return true; } }
    }
}
