/*
 * Typed subclass of System.WeakReference that casts Target to T and converts implicitly both ways.
 * A null target cannot be wrapped, and unwrapping a null reference gives null. The serialization
 * constructor keeps the base class's ISerializable support.
 */
using System;

using System.Runtime.Serialization;

namespace ElteZo
{
    /// <summary>
    /// Typed wrapper over System.WeakReference. Inside ElteZo this type is chosen over the
    /// framework's generic WeakReference&lt;T&gt;.
    /// </summary>
    public class WeakReference<T> : WeakReference where T : class
    {
        public new T Target
        {
            get
            {
                // A collected target comes back as null, since casting null to a reference type
                // succeeds.
                return (T)((object)base.Target);
            }
            set
            {
                base.Target = value;
            }
        }

        public WeakReference(T target) : base((object)target)
        {
        }

        public WeakReference(T target, bool trackResurrection) : base((object)target, trackResurrection)
        {
        }

        protected WeakReference(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public static implicit operator WeakReference<T>(T target)
        {
            if (target == null)
            {
                // Only the implicit conversion rejects null; the constructors pass it on to the
                // base class.
                throw new ArgumentNullException("target");
            }
            return new WeakReference<T>(target);
        }

        public static implicit operator T(WeakReference<T> reference)
        {
            if (reference != null)
            {
                return reference.Target;
            }
            // Both a null reference and a collected target unwrap to null.
            return default(T);
        }
    }
}
