/*
 * Looks up GameObjects assigned in the inspector by name, and resets this object's scale tween
 * whenever it is disabled. Null or destroyed entries are skipped through Unity's bool conversion,
 * and the first name match wins.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace FramePlugins
{
    [AddComponentMenu("FramePlugins/Databinding/GameObjectList")]
    public class GameObjectList : MonoBehaviour
    {
        public List<GameObject> GameObjectLst;
        public GameObject Find(string name)
        {
            foreach (GameObject o in GameObjectLst)
            {
                if (o && o.name == name)
                {
                    return o;
                }
            }
            return null;
        }
        public T Find<T>(string name) where T : Component 
        {
            foreach (GameObject o in GameObjectLst)
            {
                if (o && o.name == name)
                {
                    // The search stops at the first name match, so this returns null if that
                    // object has no T, even when a later entry with the same name has one.
                    return o.GetComponent<T>();
                }
            }
            return null;
        }
        public ArrayList toArrayList()
        {
            ArrayList lst = new ArrayList();
            for (int i = 0; i < GameObjectLst.Count; i++)
            {
                lst.Add(GameObjectLst[i]);
            }
            return lst;
        }

        void OnDisable()
        {
            //每次关闭时重置缩放
            gameObject.GetComponent<NTween.TweenScale>().enabled = true;
            // Rewinding the tween and zeroing the scale make the object start collapsed when it is
            // shown again. Both calls rely on a NTween.TweenScale on this object.
            gameObject.GetComponent<NTween.TweenScale>().ResetToBeginning();
            transform.localScale = Vector3.zero;
        }
    }
}
