/*
 * Makes a dictionary that Unity can serialize by copying its entries into two parallel lists of
 * keys and values. Before serialization the lists are rebuilt only when a mutating wrapper has set
 * the change flag. After deserialization the dictionary is rebuilt from the lists.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENTANIX {
    [System.Serializable]
    public class Dic<T1, T2> : System.Collections.Generic.Dictionary<T1, T2>, ISerializationCallbackReceiver {

        [SerializeField] List<T1> _keys = new List<T1>();
        [SerializeField] List<T2> _values = new List<T2>();


        /// <summary>
        /// Starts true so the first serialization fills the lists even if nothing was added through
        /// the wrappers.
        /// </summary>
        bool _isChanege = true;

        public void OnAfterDeserialize() {
            base.Clear();
            // Pairs past the end of the shorter list are dropped, and a repeated key keeps its
            // first value; for example, 3 keys with 2 values give 2 entries.
            int num = Mathf.Min(_keys.Count, _values.Count);
            for (int i = 0; i < num; i++) {
                if (!base.ContainsKey(_keys[i]))
                    base.Add(_keys[i], _values[i]);
            }
        }

        public void OnBeforeSerialize() {
            if (_isChanege) {
                _keys.Clear();
                _values.Clear();
                _keys.Capacity = Count;
                _values.Capacity = Count;
                using var it = GetEnumerator();
                while ((it.MoveNext())) {
                    var key = it.Current;
                    _keys.Add(key.Key);
                    _values.Add(key.Value);
                }
                _isChanege = false;
            }
        }

        /// <summary>
        /// These members hide the base members rather than override them, so the flag is set only
        /// when they are called through a Dic reference.
        /// </summary>
        public new void Add(T1 key, T2 value) {
            _isChanege = true;
            base.Add(key, value);
        }

        public new void Remove(T1 key) {
            _isChanege = true;
            base.Remove(key);
        }

        public new void Clear() {
            _isChanege = true;
            base.Clear();
        }

        public new T2 this[T1 key] {
            get => base[key];
            set {
                _isChanege = true;
                base[key] = value;
            }
        }

    }
}
