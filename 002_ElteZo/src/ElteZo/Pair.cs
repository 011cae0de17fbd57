/*
 * A serializable two-value holder with value equality. == and != fall back to reference checks
 * only when either side is null; otherwise they compare both fields with Equals. The implicit bool
 * conversion is true for any non-null pair, so if (pair) tests only that the pair exists.
 */
using System;
using UnityEngine;

namespace ElteZo
{
    [Serializable]
    public class Pair<T1, T2> : VelleRex
    {
        [SerializeField]
        private T1 m_A;

        [SerializeField]
        private T2 m_B;

        public T1 A { get { return m_A; } set { m_A = value; } }
        public T2 B { get { return m_B; } set { m_B = value; } }

        public static implicit operator bool(Pair<T1, T2> p)
        {
            return !object.ReferenceEquals(p, null);
        }

        public static bool operator==(Pair<T1, T2> p1, Pair<T1, T2> p2)
        {
            if (object.ReferenceEquals(p1, null) || object.ReferenceEquals(p2, null))
                return object.ReferenceEquals(p1, p2);
            return p1.Equals(p2);
        }

        public static bool operator!=(Pair<T1, T2> p1, Pair<T1, T2> p2)
        {
            if (object.ReferenceEquals(p1, null) || object.ReferenceEquals(p2, null))
                return !object.ReferenceEquals(p1, p2);
            return !p1.Equals(p2);
        }

        /// <summary>
        /// Multiplier used in GetHashCode and shared by every Pair of the same T1,T2 type. Changing
        /// it changes the hash of existing pairs, so set it before any pair goes into a Dictionary
        /// or HashSet.
        /// </summary>
        static private int s_HashWidth = 64536;

        public static int HashWidth
        {
            get { return s_HashWidth; }
            set { s_HashWidth = value; }
        }

        public Pair(T1 item1, T2 item2)
        {
            this.m_A = item1;
            this.m_B = item2;
        }

        /// <summary>
        /// Copies both fields as they are, so reference-type values end up shared; p must not be
        /// null.
        /// </summary>
        public Pair(Pair<T1, T2> p)
        {
            this.m_A = p.m_A;
            this.m_B = p.m_B;
        }

        public Pair()
        {
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                Pair<T1, T2> rhs = obj as Pair<T1, T2>;
                if(rhs != null)
                {
                    return this.m_A.Equals(rhs.m_A) && this.m_B.Equals(rhs.m_B);
                }
            }
            return false;
        }

        public override int GetHashCode()
        {
            // With the default width, an A hash of 3 and a B hash of 2 give 64536·2+3 = 129075.
            return (Pair<T1, T2>.s_HashWidth * this.B.GetHashCode() + this.A.GetHashCode());
        }

        public override string ToString()
        {
            return "(" + m_A.ToString() + ", " + m_B.ToString() + ")";
        }
    }
}
