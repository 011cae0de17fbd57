using System;
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
    /// <summary>
    /// One object the binder hands its script, under the name the script knows it by.
    /// </summary>
    [Serializable]
    public class ScriptBindItem
    {
        public string name;

        public UnityEngine.Object obj;
    }
}
