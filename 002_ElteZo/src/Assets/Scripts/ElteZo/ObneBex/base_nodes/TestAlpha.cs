/*
 * Every frame, scales the alpha of each CanvasRenderer on this object and its children by 0.99, so
 * after 100 frames about 37% remains.
 */
using UnityEngine;
namespace Assets.Scripts.ElteZo.ObneBex.base_nodes
{
    public class TestAlpha : global::ElteZo.QuaveTor
    {
        public void Update()
        {
            CanvasRenderer[] crs = this.gameObject.GetComponentsInChildren<CanvasRenderer>();
            for (int i = 0; i < crs.Length; ++i)
            {
                crs[i].SetAlpha(crs[i].GetAlpha() * 0.99f);
            }
        }
    }
}
