/*
 * Keeps a node's transform values in its own fields and copies each change onto an attached Unity
 * GameObject. Reads always come from these fields, never from the Transform, so edits made
 * directly on the Transform are not seen until CombineGameObject is called again. The 2D members
 * write only x and y and leave z of position and scale as the object has them. The Notify methods
 * are virtual, so a subclass can send the values elsewhere. Alpha and tint reach UI components
 * under the object, inactive ones included.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObneBex
{
    /// <summary>
    /// The position, rotation, scale, skew and visibility of a node, and the GameObject that shows
    /// them. Each setter keeps the value and passes it to the matching Notify method, which puts it
    /// on the combined GameObject (nothing happens while none is combined or once it is
    /// destroyed). Rotation is the z rotation in degrees; skew has no Unity counterpart and is only
    /// kept.
    /// </summary>
    public class TargetObject
    {
        /// <summary>
        /// The checks below use Unity's overloaded ==, so a destroyed object counts as null.
        /// </summary>
        protected GameObject m_pGameObject;
        /// <summary>
        /// The 2D members change only x and y. z changes only through Position3D or
        /// CombineGameObject.
        /// </summary>
        protected Vector3 m_obPosition;
        /// <summary>
        /// These are Euler degrees. After combining they come from localEulerAngles, which Unity
        /// reports in 0..360, so a Transform set to -90 reads back as 270.
        /// </summary>
        protected Vector3 m_obRotation;
        /// <summary>
        /// Starts at one, so a node with no object has unit scale until CombineGameObject
        /// overwrites it.
        /// </summary>
        protected Vector3 m_obScale = Vector3.one;
        protected float m_fSkewX;
        protected float m_fSkewY;
        /// <summary>
        /// After combining this mirrors activeSelf, not activeInHierarchy, so a node under an
        /// inactive parent can still read as visible.
        /// </summary>
        protected bool m_bVisible = true;

        public Transform transform
        {
            // Yields null instead of throwing when nothing is attached, and the Notify methods
            // rely on that.
            get { return m_pGameObject != null ? m_pGameObject.transform : null; }
        }

        public GameObject gameObject
        {
            get { return m_pGameObject; }
        }

        /// <summary>
        /// Takes the object's current local transform and active state as the node's values.
        /// </summary>
        public void CombineGameObject(GameObject go)
        {
            // Passing null detaches the object but keeps the stored values, so later setters only
            // update fields.
            m_pGameObject = go;
            if (go != null)
            {
                Transform t = go.transform;
                // Local values are copied, so node coordinates are relative to the object's
                // parent.
                m_obPosition = t.localPosition;
                m_obRotation = t.localEulerAngles;
                m_obScale = t.localScale;
                m_bVisible = go.activeSelf;
            }
        }

        public CCPoint Position
        {
            // z is dropped on read, so (3,4,5) reads as (3,4). Setting Position still keeps z,
            // because SetPosition touches only x and y.
            get { return new CCPoint(m_obPosition.x, m_obPosition.y); }
            set { SetPosition(value.X, value.Y); }
        }

        public Vector3 Position3D
        {
            get { return m_obPosition; }
            set
            {
                // Replaces all three coordinates on the Transform, unlike the 2D setters.
                m_obPosition = value;
                NotifyPosition3D(value.x, value.y, value.z);
            }
        }

        public float PositionX
        {
            get { return m_obPosition.x; }
            // Goes through SetPosition, so the Transform's z is kept.
            set { SetPosition(value, m_obPosition.y); }
        }

        public float PositionY
        {
            get { return m_obPosition.y; }
            set { SetPosition(m_obPosition.x, value); }
        }

        public void GetPosition(out float x, out float y)
        {
            x = m_obPosition.x;
            y = m_obPosition.y;
        }

        public void SetPosition(float x, float y)
        {
            m_obPosition.x = x;
            m_obPosition.y = y;
            // NotifyPosition rereads the Transform's localPosition and replaces only x and y, so a
            // z set directly on the Transform survives.
            NotifyPosition(x, y);
        }

        public float Rotation
        {
            get { return m_obRotation.z; }
            // Goes through RotationZ and SetRotation, so the stored x and y angles are written
            // back too. Any x or y changed directly on the Transform is lost.
            set { RotationZ = value; }
        }

        public float RotationX
        {
            get { return m_obRotation.x; }
            set { SetRotation(new Vector3(value, m_obRotation.y, m_obRotation.z)); }
        }

        public float RotationY
        {
            get { return m_obRotation.y; }
            set { SetRotation(new Vector3(m_obRotation.x, value, m_obRotation.z)); }
        }

        public float RotationZ
        {
            get { return m_obRotation.z; }
            set { SetRotation(new Vector3(m_obRotation.x, m_obRotation.y, value)); }
        }

        /// <summary>
        /// Euler angles in degrees.
        /// </summary>
        public void SetRotation(Vector3 rotation)
        {
            m_obRotation = rotation;
            NotifyRotation(rotation.x, rotation.y, rotation.z);
        }

        /// <summary>
        /// Reads the x scale; setting it scales x and y alike.
        /// </summary>
        public float Scale
        {
            get { return m_obScale.x; }
            set
            {
                // Scale = 2 with stored scale (1,3,1) gives (2,2,1), and z is untouched.
                m_obScale.x = value;
                m_obScale.y = value;
                NotifyScale(value, value);
            }
        }

        public float ScaleX
        {
            get { return m_obScale.x; }
            set
            {
                m_obScale.x = value;
                // Both stored x and y are sent, so a y changed directly on the Transform is
                // overwritten as well.
                NotifyScale(m_obScale.x, m_obScale.y);
            }
        }

        public float ScaleY
        {
            get { return m_obScale.y; }
            set
            {
                m_obScale.y = value;
                NotifyScale(m_obScale.x, m_obScale.y);
            }
        }

        public float ScaleX3D
        {
            get { return m_obScale.x; }
            set
            {
                m_obScale.x = value;
                // Unlike ScaleX, this writes all three stored components, z included.
                NotifyScale3D(m_obScale.x, m_obScale.y, m_obScale.z);
            }
        }

        public float ScaleY3D
        {
            get { return m_obScale.y; }
            set
            {
                m_obScale.y = value;
                NotifyScale3D(m_obScale.x, m_obScale.y, m_obScale.z);
            }
        }

        public float ScaleZ3D
        {
            get { return m_obScale.z; }
            set
            {
                m_obScale.z = value;
                NotifyScale3D(m_obScale.x, m_obScale.y, m_obScale.z);
            }
        }

        public float SkewX
        {
            get { return m_fSkewX; }
            set
            {
                m_fSkewX = value;
                NotifySkew(m_fSkewX, m_fSkewY);
            }
        }

        public float SkewY
        {
            get { return m_fSkewY; }
            set
            {
                m_fSkewY = value;
                NotifySkew(m_fSkewX, m_fSkewY);
            }
        }

        public bool Visible
        {
            get { return m_bVisible; }
            set
            {
                m_bVisible = value;
                NotifyVisible(value);
            }
        }

        public virtual void NotifyPosition(float x, float y)
        {
            // The transform property is null while nothing is attached, and the same check guards
            // each Notify method below.
            Transform t = transform;
            if (t != null)
            {
                Vector3 p = t.localPosition;
                p.x = x;
                p.y = y;
                t.localPosition = p;
            }
        }

        public virtual void NotifyPosition3D(float x, float y, float z)
        {
            Transform t = transform;
            if (t != null)
            {
                t.localPosition = new Vector3(x, y, z);
            }
        }

        public virtual void NotifyScale(float x, float y)
        {
            Transform t = transform;
            if (t != null)
            {
                Vector3 s = t.localScale;
                s.x = x;
                s.y = y;
                t.localScale = s;
            }
        }

        public virtual void NotifyScale3D(float x, float y, float z)
        {
            Transform t = transform;
            if (t != null)
            {
                t.localScale = new Vector3(x, y, z);
            }
        }

        public virtual void NotifyRotation(float x, float y, float z)
        {
            Transform t = transform;
            if (t != null)
            {
                t.localEulerAngles = new Vector3(x, y, z);
            }
        }

        /// <summary>
        /// Unity's transforms cannot skew, so the values only stay on the node.
        /// </summary>
        public virtual void NotifySkew(float x, float y)
        {
        }

        /// <summary>
        /// alpha (0 to 1) goes to every CanvasRenderer under the object.
        /// </summary>
        public virtual void NotifyAlpha(float alpha)
        {
            if (m_pGameObject == null)
            {
                return;
            }
            // The true argument includes inactive children, so they get the alpha as well.
            CanvasRenderer[] crs = m_pGameObject.GetComponentsInChildren<CanvasRenderer>(true);
            for (int i = 0; i < crs.Length; ++i)
            {
                // Each renderer's alpha is replaced, not multiplied by any earlier value.
                crs[i].SetAlpha(alpha);
            }
        }

        public virtual void NotifyVisible(bool visible)
        {
            if (m_pGameObject != null)
            {
                m_pGameObject.SetActive(visible);
            }
        }

        /// <summary>
        /// The colour goes to every Graphic under the object; their alpha stays.
        /// </summary>
        public virtual void NotifyTint(byte r, byte g, byte b)
        {
            if (m_pGameObject == null)
            {
                return;
            }
            // Inactive children are included as well.
            Graphic[] graphics = m_pGameObject.GetComponentsInChildren<Graphic>(true);
            for (int i = 0; i < graphics.Length; ++i)
            {
                Color c = graphics[i].color;
                // r 255, g 128, b 0 gives (1, about 0.502, 0) while the Graphic keeps its old
                // alpha.
                graphics[i].color = new Color(r / 255f, g / 255f, b / 255f, c.a);
            }
        }
    }
}
