/*
 * A panel base whose Close does nothing, so screens survive Close calls.
 */
using UnityEngine;
namespace ElteZo
{
    public abstract class UIScreen : UIPanel
    {
        public override void Close()
        {
        }
    }
}
