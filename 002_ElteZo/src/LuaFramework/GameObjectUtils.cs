/*
 * Static helpers for Unity objects: destruction checks, recursive child search and layer setting,
 * resets and copies of transforms, and finding the Lua table behind a ScriptBehaviourBinder. They
 * also turn raycast and rect-point results into plain return values. MeasureSimulatTransform
 * places and scales a transform so that what one camera shows of an object lines up in another
 * camera's world.
 */
using FramePlugins;
using FramePlugins.ScriptBinding;
using System;
using System.Collections;
using UnityEngine;
using ElteZo;

namespace LuaFramework
{
    public static class GameObjectUtils
    {
        /// <summary>
        /// Uses Unity's bool conversion, so it is true both for null and for an object already
        /// destroyed whose C# reference remains.
        /// </summary>
        public static bool IsDestroyed(this UnityEngine.Object _this)
        {
            return !_this;
        }

        /// <summary>
        /// Walks depth-first over the whole subtree, so every descendant gets the layer.
        /// </summary>
        public static void SetLayerWithChildren(GameObject go, int layer)
        {
            go.layer = layer;
            Transform t = go.transform;
            for (int i = 0, cnt = t.childCount; i < cnt; ++i)
            {
                SetLayerWithChildren(t.GetChild(i).gameObject, layer);
            }
        }


        /// <summary>
        /// Unity objects get the check that knows about destruction; any other object counts as
        /// destroyed only when it is null.
        /// </summary>
        public static bool IsDestroyed(object _this)
        {
            if (_this is UnityEngine.Object)
            {
                return GameObjectUtils.IsDestroyed(_this as UnityEngine.Object);
            }
            return _this == null;
        }

        public static LuaInterface.LuaTable GetObjectLuaObject(UnityEngine.Object target)
        {
            var lbp = GetObjectLuaProxy(target);
            if (lbp != null)
            {
                return lbp.luaInstance;
            }
            return null;
        }

        /// <summary>
        /// Returns null for a null or destroyed target, or for one with no ScriptBehaviourBinder;
        /// the proxy cast throws if the binder holds a different proxy type.
        /// </summary>
        public static LuaBehaviourProxy GetObjectLuaProxy(UnityEngine.Object target)
        {
            LuaBehaviourProxy result = null;
            if (target)
            {
                GameObject go = GameObjectUtils.GetGameObject(target);
                var sbb = go.GetComponent<ScriptBehaviourBinder>();
                if (sbb)
                {
                    result = (LuaBehaviourProxy)sbb.proxy;
                }
            }
            return result;
        }

        /// <summary>
        /// When no child matches, the null transform makes GetObjectLuaObject return null.
        /// </summary>
        public static LuaInterface.LuaTable FindChildLuaObject(UnityEngine.Object target, string name)
        {
            Transform t = GameObjectUtils.FindChildRecu(GameObjectUtils.GetGameObject(target).transform, name);
            var lbp = GetObjectLuaObject(t);
            return lbp;
        }

        /// <summary>
        /// Anything that is neither a GameObject nor a Component makes the as-cast yield null, and
        /// the gameObject access then throws.
        /// </summary>
        public static GameObject GetGameObject(UnityEngine.Object target)
        {
            if (target is GameObject)
            {
                return target as GameObject;
            }
            else
            {
                return (target as Component).gameObject;
            }
        }

        /// <summary>
        /// A null type or GameObject yields the child's GameObject; any other type yields that
        /// component on the child, or null if it is absent.
        /// </summary>
        public static UnityEngine.Object FindChildObject(GameObject go, string name, Type type)
        {
            if (go == null)
            {
                Debug.LogWarning("current game object is nil");
                return null;
            }

            Transform t = FindChildRecu(go.transform, name);

            if (t)
            {
                if (type == null || type == typeof(GameObject))
                {
                    return t.gameObject;
                }
                else
                {
                    return t.GetComponent(type);
                }
            }

            return null;
        }

        public static void ResetTransform(Transform target)
        {
            target.localPosition = Vector3.zero;
            target.localRotation = Quaternion.identity;
            target.localScale = Vector3.one;
        }

        public static void CopyTransform(Transform target, Transform src)
        {
            target.localPosition = src.localPosition;
            target.localRotation = src.localRotation;
            target.localScale = src.localScale;
        }

        public static void FillRectTransform(RectTransform target)
        {
            var startAnchorMin = target.anchorMin;
            var startAnchorMax = target.anchorMax;

            target.anchorMin = Vector2.zero;
            target.anchorMax = Vector2.one;
            target.offsetMin = Vector2.zero;
            target.offsetMax = Vector2.zero;
        }

        /// <summary>
        /// Takes a local point through the orthographic camera's viewport, then projects it again
        /// with the perspective camera, using the point's straight-line distance to that camera as
        /// depth.
        /// </summary>
        private static Vector3 convertCamera(Camera perspective, Camera orthographic, Transform src, Vector3 pos)
        {
            Vector3 worldPos = src.TransformPoint(pos);
            Vector3 viewportPos = orthographic.WorldToViewportPoint(worldPos);
            viewportPos.z = Vector3.Distance(worldPos, perspective.transform.position);
            return perspective.ViewportToWorldPoint(viewportPos);
        }

        /// <summary>
        /// Converts the origin and one tiny step along each local axis. It sets the position to the
        /// converted origin and faces the converted forward step, with the converted up direction
        /// as up. Each scale is how far its step moved divided by unitSize, so a step that lands
        /// 2e-4 from the origin gives a scale of 2. The result is written to localScale, so it
        /// reads as world scale only under an unscaled parent.
        /// </summary>
        public static void MeasureSimulatTransform(Camera cam_look, Camera cam_simu, Transform trans_simu, Transform trans_measure)
        {
            float unitSize = 1e-4f;
            Vector3 o = convertCamera(cam_look, cam_simu, trans_simu, Vector3.zero);
            Vector3 y = convertCamera(cam_look, cam_simu, trans_simu, Vector3.up * unitSize);
            Vector3 z = convertCamera(cam_look, cam_simu, trans_simu, Vector3.forward * unitSize);
            Vector3 x = convertCamera(cam_look, cam_simu, trans_simu, Vector3.right * unitSize);

            trans_measure.position = o;
            trans_measure.LookAt(z, y - o);

            float scale_x = Vector3.Distance(x, o) / unitSize;
            float scale_y = Vector3.Distance(y, o) / unitSize;
            float scale_z = Vector3.Distance(z, o) / unitSize;

            trans_measure.localScale = new Vector3(scale_x, scale_y, scale_z);
        }

        public static UnityEngine.Object FindChildObject(UnityEngine.Object target, string name, Type type)
        {
            return FindChildObject(GetGameObject(target), name, type);
        }

        /// <summary>
        /// Checks t's direct children through Transform.Find first, then searches each child's
        /// subtree in order and returns the first match.
        /// </summary>
        public static Transform FindChildRecu(Transform t, string name)
        {
            Transform find = t.Find(name);
            if (find != null)
            {
                return find;
            }

            for (int i = 0, cnt = t.childCount; i < cnt; ++i)
            {
                find = GameObjectUtils.FindChildRecu(t.GetChild(i), name);
                if (find != null)
                {
                    return find;
                }
            }

            return null;
        }

        /// <summary>
        /// Destroy is deferred to the end of the frame, so the children stay in the hierarchy while
        /// the loop walks them.
        /// </summary>
        public static void TrimChildObject(this Transform trans)
        {
            if (trans != null)
            {
                foreach (Transform child in trans)
                {
                    GameObject.Destroy(child.gameObject);
                }
            }
        }


        /// <summary>
        /// 从组件分层找到脚本
        /// </summary>
        /// <param name="scriptType">脚本类型</param>

        public static ScriptBehaviourBinder GetScriptBehaviourBinderInParent(GameObject go, string scriptType)
        {
            // GetComponentInParent includes go itself. After each mismatch the search starts again
            // from that binder's parent; reaching the root, or running out of binders, gives null.
            ScriptBehaviourBinder findScriptBehaviourBinder = go.GetComponentInParent<ScriptBehaviourBinder>();

            while (findScriptBehaviourBinder != null && ((LuaBehaviourProxy)findScriptBehaviourBinder.proxy).luaName != scriptType)
            {
                if (findScriptBehaviourBinder.transform.parent)
                    findScriptBehaviourBinder = findScriptBehaviourBinder.transform.parent.GetComponentInParent<ScriptBehaviourBinder>();
                else
                {
                    return null;
                }
            }

            return findScriptBehaviourBinder;
        }

        /// <summary>
        /// Returns null when the listener is missing and addIfNotExist is false.
        /// </summary>
        public static DestroyListener getDestroyListener(GameObject gameObject, bool addIfNotExist = true)
        {
            DestroyListener luaDestroyListener = gameObject.GetComponent<DestroyListener>();
            if (luaDestroyListener == null)
            {
                if (addIfNotExist)
                {
                    luaDestroyListener = gameObject.AddComponent<DestroyListener>();
                }
            }

            return luaDestroyListener;
        }


        /// <summary>
        /// Index 0 holds the bool returned by the Unity call and index 1 holds the local point.
        /// </summary>
        public static ArrayList ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            ArrayList arr = new ArrayList();
            Vector2 fPoint;
            arr.Add(RectTransformUtility.ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out fPoint));
            arr.Add(fPoint);
            return arr;
        }

        /// <summary>
        /// Returns null when nothing on layerMask is hit within maxDistance.
        /// </summary>
        public static GameObject PhysicsRaycast(Ray ray, float maxDistance, int layerMask)
        {
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, maxDistance, layerMask) && hit.collider != null)
            {
                return hit.collider.gameObject;
            }
            return null;
        }

        /// <summary>
        /// listPoint needs six values, read as x, y pairs for the two control points and then the
        /// end position; fewer values make the indexing throw.
        /// </summary>
        public static ObneBex.CCBezierTo createCCBezierTo(float time, float[] listPoint)
        {
            ObneBex.CCBezierConfig ccb = default(ObneBex.CCBezierConfig);
            ccb.ControlPoint1 = new ObneBex.CCPoint(listPoint[0], listPoint[1]);
            ccb.ControlPoint2 = new ObneBex.CCPoint(listPoint[2], listPoint[3]);
            ccb.EndPosition = new ObneBex.CCPoint(listPoint[4], listPoint[5]);
            return new ObneBex.CCBezierTo(time, ccb);
        }
    }
}
