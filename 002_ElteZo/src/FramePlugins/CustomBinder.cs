/*
 * A binder whose Init does nothing, so it sets up no binding action or filter of its own.
 */
using FramePlugins;
using UnityEngine;
using UnityEngine.Events;

namespace FramePlugins
{
    [AddComponentMenu("FennoDor/Databinding/CustomBinder")]
    public class CustomBinder : BindingBase
    {
        public override void Init()
        {

        }
    }
}
