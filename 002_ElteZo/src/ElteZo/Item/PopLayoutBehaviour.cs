/*
 * Base for scripts added by PopLayout.AddScript, which hands them their popup so Dispose can close
 * it.
 */
using UnityEngine;

namespace ElteZo.Item
{
    public class PopLayoutBehaviour : YMUIBehaviour
    {
        protected PopLayout layout;
        public void SetLayout(PopLayout layout)
        {
            this.layout = layout;
        }

        public void Dispose()
        {
            if(layout!=null)
                layout.dispose();
        }
    }
}
