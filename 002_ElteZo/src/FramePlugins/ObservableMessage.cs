/*
 * A message that carries a sender, a name, a value and an ID. Dispose clears every reference it
 * holds except the ID.
 */
using System;
using UnityEngine;
namespace FramePlugins
{
    [Serializable]
    public class ObservableMessage:IDisposable
    {
        [SerializeField]
        public int ID = 0;
        [SerializeField]
        public object Sender { set; get; }
        [SerializeField]
        public string Name { set; get; }
        [SerializeField]
        public object Value { set; get; }

        /// <summary>
        /// Uses a direct cast, so a boxed int read as long throws InvalidCastException. A null
        /// Value read as a value type throws NullReferenceException.
        /// </summary>
        public T CastValue<T>()
        {
            return (T)Value;
        }

        public void Dispose()
        {
            Name = null;
            Value = Sender = null;
        }

        public override string ToString()
        {
            return "BindingMessage " + Name + " " + Value;
        }
    }
}
