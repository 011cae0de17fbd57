/*
 * Holds a list of sprites set in the inspector and returns them as a new array.
 */
using System.Collections.Generic;
using UnityEngine;
namespace FramePlugins
{
    [AddComponentMenu("FramePlugins/Databinding/SpritList")]
    public class SpriteList : MonoBehaviour
    {
        public List<Sprite> SpriteLst;

        public Sprite[] ToArray()
        {
            return SpriteLst.ToArray();
        }

    }
}
