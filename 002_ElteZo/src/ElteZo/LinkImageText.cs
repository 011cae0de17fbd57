using UnityEngine.Events;
using ElteZo.Item;

namespace ElteZo
{
    /// <summary>
    /// An ImageText whose links are reported through HrefClickEvent (bound to Lua with it).
    /// </summary>
    public class LinkImageText : ImageText
    {
        /// <summary>
        /// Carries the clicked link's target.
        /// </summary>
        public class HrefClickEvent : UnityEvent<string>
        {
        }
    }
}
