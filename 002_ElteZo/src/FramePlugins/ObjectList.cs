/*
 * Looks up Unity objects assigned in the inspector by name, optionally as a specific type, and
 * logs an error whenever a lookup fails. Null and destroyed entries are skipped, and the first
 * name match wins.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace FramePlugins
{
    public class ObjectList : MonoBehaviour
    {
        public List<UnityEngine.Object> ObjectLst;

        public UnityEngine.Object Find(string name)
        {
            foreach (UnityEngine.Object o in ObjectLst)
            {
                if (o != null && o.name == name)
                {
                    return o;
                }
            }
            Debug.LogError("not find asset in ObjectList: " + name);
            return null;
        }

        public T Get<T>(string name) where T : UnityEngine.Object
        {
            UnityEngine.Object obj = Find(name);
            // Find has already logged the missing name, so nothing more is logged here.
            if (obj == null)
            {
                return null;
            }
            // The as cast yields null on a type mismatch instead of throwing. A wrong T therefore
            // ends in the two error logs below and a null result.
            T cast = obj as T;
            if (cast != null)
            {
                return cast;
            }
            // log error
            Debug.LogError("can not convert to asset type: " + typeof(T));
            Debug.LogError("asset obj is: " + obj);
            return null;
        }
        public ArrayList toArrayList()
        {
            ArrayList lst = new ArrayList();
            for (int i = 0; i < ObjectLst.Count; i++)
            {
                lst.Add(ObjectLst[i]);
            }
            return lst;
        }
    }
}
