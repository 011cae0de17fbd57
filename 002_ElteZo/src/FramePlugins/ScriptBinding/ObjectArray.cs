/*
 * Holds an inspector-set array of Unity objects, which starts empty rather than null.
 */
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
    public class ObjectArray : MonoBehaviour
    {
        public Object[] array = new Object[]{};
    }
}
