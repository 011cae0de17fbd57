/*
 * Extension methods on Transform and RectTransform that read or write single components of local
 * position, world position, local scale, world and local Euler angles, and rect size. The setters
 * follow one pattern: copy the struct out, change the wanted fields, then write it back. This is
 * needed because Unity's Vector3 and Vector2 properties return copies whose fields cannot be
 * assigned in place. Overloads that take a second Transform copy the matching component from it in
 * the same space.
 */
using UnityEngine;

namespace MelteNo
{
    public static class TransformTools
    {
        //Local
        public static float GetLocalX(this Transform tf)
        {
            return tf.localPosition.x;
        }

        public static float GetLocalY(this Transform tf)
        {
            return tf.localPosition.y;
        }

        public static float GetLocalZ(this Transform tf)
        {
            return tf.localPosition.z;
        }

        public static void GetLocalPos(this Transform tf, out float x, out float y, out float z)
        {
            x = tf.localPosition.x;
            y = tf.localPosition.y;
            z = tf.localPosition.z;
        }

        /// <summary>
        /// Assigning tf.localPosition.x directly would not compile, because the property returns a
        /// copy. Reading, changing and writing back keeps y and z unchanged.
        /// </summary>
        public static void SetLocalX(this Transform tf, float x)
        {
            Vector3 v = tf.localPosition;
            v.x = x;
            tf.localPosition = v;
        }

        /// <summary>
        /// Only x is copied, in local space, so the two objects line up on x only when they share a
        /// parent.
        /// </summary>
        public static void SetLocalX(this Transform tf, Transform tf2)
        {
            Vector3 v = tf.localPosition;
            v.x = tf2.localPosition.x;
            tf.localPosition = v;
        }

        public static void SetLocalY(this Transform tf, float y)
        {
            Vector3 v = tf.localPosition;
            v.y = y;
            tf.localPosition = v;
        }

        public static void SetLocalY(this Transform tf, Transform tf2)
        {
            Vector3 v = tf.localPosition;
            v.y = tf2.localPosition.y;
            tf.localPosition = v;
        }

        public static void SetLocalZ(this Transform tf, float z)
        {
            Vector3 v = tf.localPosition;
            v.z = z;
            tf.localPosition = v;
        }

        public static void SetLocalZ(this Transform tf, Transform tf2)
        {
            Vector3 v = tf.localPosition;
            v.z = tf2.localPosition.z;
            tf.localPosition = v;
        }

        /// <summary>
        /// z defaults to 0, so SetLocalPos(1, 2) on (5, 6, 7) gives (1, 2, 0), not (1, 2, 7).
        /// </summary>
        public static void SetLocalPos(this Transform tf, float x, float y, float z = 0)
        {
            Vector3 v = tf.localPosition;
            v.x = x;
            v.y = y;
            v.z = z;
            tf.localPosition = v;
        }


        /// <summary>
        /// Copies the local position, not the world position.
        /// </summary>
        public static void SetLocalPos(this Transform tf, Transform pos)
        {
            tf.localPosition = pos.localPosition;
        }

        public static void SetLocalPos(this Transform tf, Vector3 pos)
        {
            tf.localPosition = pos;
        }


        //world
        
        public static float GetX(this Transform tf)
        {
            // position is in world space, so it includes every parent transform.
            return tf.position.x;
        }

        public static float GetY(this Transform tf)
        {
            return tf.position.y;
        }

        public static float GetZ(this Transform tf)
        {
            return tf.position.z;
        }

        public static void GetPos(this Transform tf, out float x, out float y, out float z)
        {
            x = tf.position.x;
            y = tf.position.y;
            z = tf.position.z;
        }

        /// <summary>
        /// Setting the world position makes Unity work out a new localPosition through the parent
        /// chain.
        /// </summary>
        public static void SetX(this Transform tf, float x)
        {
            Vector3 v = tf.position;
            v.x = x;
            tf.position = v;
        }

        public static void SetY(this Transform tf, float y)
        {
            Vector3 v = tf.position;
            v.y = y;
            tf.position = v;
        }

        public static void SetZ(this Transform tf, float z)
        {
            Vector3 v = tf.position;
            v.z = z;
            tf.position = v;
        }

        /// <summary>
        /// As with SetLocalPos, leaving out z sets world z to 0: SetPos(1, 2) on world (5, 6, 7)
        /// gives (1, 2, 0).
        /// </summary>
        public static void SetPos(this Transform tf, float x, float y, float z = 0)
        {
            Vector3 v = tf.position;
            v.x = x;
            v.y = y;
            v.z = z;
            tf.position = v;
        }

        /// <summary>
        /// Copies only the world x of the other transform; y and z of tf stay as they are.
        /// </summary>
        public static void SetX(this Transform tf, Transform pos)
        {
            Vector3 v = tf.position;
            v.x = pos.position.x;
            tf.position = v;
        }

        public static void SetY(this Transform tf, Transform pos)
        {
            Vector3 v = tf.position;
            v.y = pos.position.y;
            tf.position = v;
        }

        public static void SetZ(this Transform tf, Transform pos)
        {
            Vector3 v = tf.position;
            v.z = pos.position.z;
            tf.position = v;
        }

        /// <summary>
        /// Copies the world position, so the two objects coincide even under different parents.
        /// </summary>
        public static void SetPos(this Transform tf, Transform pos)
        {
            tf.position = pos.position;
        }


        public static void SetPos(this Transform tf, Vector3 pos)
        {
            tf.position = pos;
        }

        /// <summary>
        /// The scale helpers use localScale only; lossyScale is never read or written.
        /// </summary>
        public static float GetScaleX(this Transform tf)
        {
            return tf.localScale.x;
        }

        public static float GetScaleY(this Transform tf)
        {
            return tf.localScale.y;
        }
        
        public static float GetScaleZ(this Transform tf)
        {
            return tf.localScale.z;
        }

        public static void GetScale(this Transform tf, out float x, out float y, out float z)
        {
            x = tf.localScale.x;
            y = tf.localScale.y;
            z = tf.localScale.z;
        }

        public static void SetScaleX(this Transform tf, float x)
        {
            Vector3 v = tf.localScale;
            v.x = x;
            tf.localScale = v;
        }

        public static void SetScaleY(this Transform tf, float y)
        {
            Vector3 v = tf.localScale;
            v.y = y;
            tf.localScale = v;
        }
        
        public static void SetScaleZ(this Transform tf, float z)
        {
            Vector3 v = tf.localScale;
            v.z = z;
            tf.localScale = v;
        }

        /// <summary>
        /// Copies localScale, so the visible sizes match only if both parents have the same scale.
        /// </summary>
        public static void SetScale(this Transform tf, Transform tf2)
        {
            tf.localScale = tf2.localScale;
        }

        public static void SetScale(this Transform tf, Vector3 pos)
        {
            tf.localScale = pos;
        }

        /// <summary>
        /// z defaults to 0f: SetScale(2, 2) on (1, 1, 1) gives (2, 2, 0), which sets the depth
        /// scale to zero.
        /// </summary>
        public static void SetScale(this Transform tf, float x, float y, float z = 0f)
        {
            Vector3 v = tf.localScale;
            v.x = x;
            v.y = y;
            v.z = z;
            tf.localScale = v;
        }

        //Angle
        public static float GetAnglesX(this Transform tf)
        {
            // eulerAngles is worked out from the rotation on every read, so values lie between 0
            // and 360; an angle set as -30 reads back as 330.
            return tf.eulerAngles.x;
        }

        public static float GetAnglesY(this Transform tf)
        {
            return tf.eulerAngles.y;
        }

        public static float GetAnglesZ(this Transform tf)
        {
            return tf.eulerAngles.z;
        }

        public static void GetAngles(this Transform tf, out float x, out float y, out float z)
        {
            x = tf.eulerAngles.x;
            y = tf.eulerAngles.y;
            z = tf.eulerAngles.z;
        }

        /// <summary>
        /// The two untouched angles are whatever Unity derives from the current rotation. They can
        /// differ from values set earlier while giving the same orientation, for example (180, 0,
        /// 0) reading back as (0, 180, 180).
        /// </summary>
        public static void SetAnglesX(this Transform tf, float x)
        {
            Vector3 v = tf.eulerAngles;
            v.x = x;
            tf.eulerAngles = v;
        }

        public static void SetAnglesY(this Transform tf, float y)
        {
            Vector3 v = tf.eulerAngles;
            v.y = y;
            tf.eulerAngles = v;
        }

        public static void SetAnglesZ(this Transform tf, float z)
        {
            Vector3 v = tf.eulerAngles;
            v.z = z;
            tf.eulerAngles = v;
        }

        /// <summary>
        /// z defaults to 0, so leaving it out clears the z rotation.
        /// </summary>
        public static void SetAngles(this Transform tf, float x, float y, float z = 0)
        {
            Vector3 v = tf.eulerAngles;
            v.x = x;
            v.y = y;
            v.z = z;
            tf.eulerAngles = v;
        }

        /// <summary>
        /// Copies one world angle using the other transform's derived 0 to 360 value.
        /// </summary>
        public static void SetAnglesX(this Transform tf, Transform pos)
        {
            Vector3 v = tf.eulerAngles;
            v.x = pos.eulerAngles.x;
            tf.eulerAngles = v;
        }

        public static void SetAnglesY(this Transform tf, Transform pos)
        {
            Vector3 v = tf.eulerAngles;
            v.y = pos.eulerAngles.y;
            tf.eulerAngles = v;
        }

        public static void SetAnglesZ(this Transform tf, Transform pos)
        {
            Vector3 v = tf.eulerAngles;
            v.z = pos.eulerAngles.z;
            tf.eulerAngles = v;
        }


        public static void SetAngles(this Transform tf, Vector3 pos)
        {
            tf.eulerAngles = pos;
        }

        public static void SetAngles(this Transform tf, Transform pos)
        {
            tf.eulerAngles = pos.eulerAngles;
        }

        //local
        public static float GetLocalAnglesX(this Transform tf)
        {
            // localEulerAngles is relative to the parent and uses the same 0 to 360 range as the
            // world getters.
            return tf.localEulerAngles.x;
        }

        public static float GetLocalAnglesY(this Transform tf)
        {
            return tf.localEulerAngles.y;
        }

        public static float GetLocalAnglesZ(this Transform tf)
        {
            return tf.localEulerAngles.z;
        }

        public static void GetLocalAngles(this Transform tf, out float x, out float y, out float z)
        {
            x = tf.localEulerAngles.x;
            y = tf.localEulerAngles.y;
            z = tf.localEulerAngles.z;
        }

        /// <summary>
        /// Same read, change and write-back as the world angle setters, applied to local angles.
        /// </summary>
        public static void SetLocalAnglesX(this Transform tf, float x)
        {
            Vector3 v = tf.localEulerAngles;
            v.x = x;
            tf.localEulerAngles = v;
        }

        public static void SetLocalAnglesY(this Transform tf, float y)
        {
            Vector3 v = tf.localEulerAngles;
            v.y = y;
            tf.localEulerAngles = v;
        }

        public static void SetLocalAnglesZ(this Transform tf, float z)
        {
            Vector3 v = tf.localEulerAngles;
            v.z = z;
            tf.localEulerAngles = v;
        }

        /// <summary>
        /// z defaults to 0 here too, so leaving it out clears the local z rotation.
        /// </summary>
        public static void SetLocalAngles(this Transform tf, float x, float y, float z = 0)
        {
            Vector3 v = tf.localEulerAngles;
            v.x = x;
            v.y = y;
            v.z = z;
            tf.localEulerAngles = v;
        }

        public static void SetLocalAnglesX(this Transform tf, Transform pos)
        {
            Vector3 v = tf.localEulerAngles;
            v.x = pos.localEulerAngles.x;
            tf.localEulerAngles = v;
        }

        public static void SetLocalAnglesY(this Transform tf, Transform pos)
        {
            Vector3 v = tf.localEulerAngles;
            v.y = pos.localEulerAngles.y;
            tf.localEulerAngles = v;
        }

        public static void SetLocalAnglesZ(this Transform tf, Transform pos)
        {
            Vector3 v = tf.localEulerAngles;
            v.z = pos.localEulerAngles.z;
            tf.localEulerAngles = v;
        }


        /// <summary>
        /// Writes all three local angles at once; nothing is read first.
        /// </summary>
        public static void SetLocalAngles(this Transform tf, Vector3 pos)
        {
            tf.localEulerAngles = pos;
        }
     

        public static void SetLocalAngles(this Transform tf, Transform pos)
        {
            tf.localEulerAngles = pos.localEulerAngles;
        }

        #region RectSize
        /// <summary>
        /// rect.width is the computed size, which depends on the anchors as well as on sizeDelta.
        /// </summary>
        public static float GetWidth(this RectTransform tf)
        {
            return tf.rect.width;
        }

        public static float GetHeight(this RectTransform tf)
        {
            return tf.rect.height;
        }

        public static void GetSize(this RectTransform tf, out float w, out float h)
        {
            w = tf.rect.width;
            h = tf.rect.height;
        }

        /// <summary>
        /// sizeDelta equals the rect size only when the anchors meet at one point. With anchors
        /// spread apart, the width becomes the anchor span plus w: with a parent 400 wide and
        /// anchors at 0 and 1, SetWidth(100) gives a width of 500.
        /// </summary>
        public static void SetWidth(this RectTransform tf, float w)
        {
            Vector2 v = tf.sizeDelta;
            v.x = w;
            tf.sizeDelta = v;
        }

        public static void SetHeight(this RectTransform tf, float h)
        {
            Vector2 v = tf.sizeDelta;
            v.y = h;
            tf.sizeDelta = v;
        }

        public static void SetSize(this RectTransform tf, float w, float h)
        {
            Vector2 v = tf.sizeDelta;
            v.x = w;
            v.y = h;
            tf.sizeDelta = v;
        }

        /// <summary>
        /// Reads the other transform's computed width but writes it into sizeDelta, so the widths
        /// match only when tf's anchors meet at one point.
        /// </summary>
        public static void SetWidth(this RectTransform tf, RectTransform tf2)
        {
            Vector2 v = tf.sizeDelta;
            v.x = tf2.rect.width;
            tf.sizeDelta = v;
        }

        public static void SetHeight(this RectTransform tf, RectTransform tf2)
        {
            Vector2 v = tf.sizeDelta;
            v.y = tf2.rect.height;
            tf.sizeDelta = v;
        }

        /// <summary>
        /// Copies rect.size into sizeDelta; the same anchor rule as in SetWidth applies.
        /// </summary>
        public static void SetSize(this RectTransform tf, RectTransform tf2)
        {
            tf.sizeDelta = tf2.rect.size;
        }

        public static void SetSize(this RectTransform tf, Vector2 v)
        {
            tf.sizeDelta = v;
        }

        #endregion
    }
}
