/*
 * Added to a popup's panel object by the load callback, linking that object back to its PopLayout.
 */
using UnityEngine;

namespace ElteZo.Item
{
    public class PopLayoutHolder : MonoBehaviour
    {
        private PopLayout _layout;
        internal void SetPopLayout(PopLayout layout)
        {
            _layout = layout;
        }

        public PopLayout GetPopLayout()
        {
            return _layout;
        }
    }
}
