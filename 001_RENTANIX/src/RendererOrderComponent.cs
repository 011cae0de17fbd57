/*
 * Applies a serialized sorting layer name and sorting order to the Renderer on the same object, in
 * Awake and again in OnValidate. The two properties read from the Renderer when one exists, and
 * write to both the field and the Renderer, so the serialized values and the Renderer stay in
 * step.
 */
using UnityEngine;

namespace RENTANIX
{
    /// <summary>
    /// 修改Sprite排序图层
    /// </summary>
    [RequireComponent(typeof(Renderer))]
    public class RendererOrderComponent : MonoBehaviour
    {
        [SerializeField]
        string _sortingLayerName;
        [SerializeField]
        int _sortingOrder;

        void Awake()
        {
            // An empty layer name and an order of 0 both count as unset, so in those cases the
            // Renderer keeps whatever layer or order it already has.
            if (!string.IsNullOrEmpty(_sortingLayerName))
            {
                sortingLayerName = _sortingLayerName;
            }
            if (_sortingOrder != 0)
            {
                sortingOrder = _sortingOrder;
            }
        }

        public string sortingLayerName
        {
            get
            {
                // The getter reports the Renderer's live value, which can differ from the field if
                // something else changed it; the field is returned only when there is no Renderer.
                Renderer renderer = GetComponent<Renderer>();
                if (renderer != null)
                {
                    return renderer.sortingLayerName;
                }
                return _sortingLayerName;
            }
            set
            {
                _sortingLayerName = value;
                Renderer renderer = GetComponent<Renderer>();
                if (renderer != null)
                {
                    renderer.sortingLayerName = _sortingLayerName;
                }
            }
        }

        public int sortingOrder
        {
            get
            {
                Renderer renderer = GetComponent<Renderer>();
                if (renderer != null)
                {
                    return renderer.sortingOrder;
                }
                return _sortingOrder;
            }
            set
            {
                _sortingOrder = value;
                Renderer renderer = GetComponent<Renderer>();
                if (renderer != null)
                {
                    renderer.sortingOrder = _sortingOrder;
                }
            }
        }

        /// <summary>
        /// OnValidate runs in the editor when the serialized values change, so edits in the
        /// inspector reach the Renderer right away under the same unset rules as Awake.
        /// </summary>
        void OnValidate()
        {
            if (!string.IsNullOrEmpty(_sortingLayerName))
            {
                sortingLayerName = _sortingLayerName;
            }
            if (_sortingOrder != 0)
            {
                sortingOrder = _sortingOrder;
            }
        }
    }
}
