namespace ElteZo
{
    /// <summary>
    /// 等待提示: the requests for the waiting indicator shown while the game waits on the server.
    /// NotifyShow adds a request (its delay before showing and its time-out are not kept: no
    /// indicator is drawn), NotifyDispose ends one, ForceDispose ends them all.
    /// </summary>
    public class Waiting
    {
        private static int requestCount = 0;

        public static void NotifyShow(float delay = 0f, float timeOut = 0f)
        {
            requestCount++;
        }

        public static void NotifyDispose()
        {
            if (requestCount > 0)
            {
                requestCount--;
            }
        }

        public static void ForceDispose()
        {
            requestCount = 0;
        }
    }
}
