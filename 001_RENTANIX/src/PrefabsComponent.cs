/*
 * In Awake, instantiates the serialized prefab under this object, either at once or after a delay
 * through Invoke. When _isReplaceSelf is set, the copy instead goes under this object's parent,
 * takes this object's place and transform, and this object is destroyed.
 */
using UnityEngine;

namespace RENTANIX
{
    public class PrefabsComponent : MonoBehaviour {

        [SerializeField]GameObject _prefabs; //自动使用的预置资源
        [SerializeField] bool _isReplaceSelf; //是否用自己替换创建的对象
        [SerializeField] float _delayTime; //延迟创建时间

        GameObject _prefabsGameObject;
        public GameObject prefabsGameObject { get { return _prefabsGameObject; } }

        [SerializeField] bool _isResetLocal = true;
        [SerializeField] bool _isResetActive = true;
        void Awake () {
            if (_prefabs != null)
            {
                // Only a delay of exactly 0 loads the prefab inside Awake; any other value is
                // passed to Invoke.
                if (_delayTime == 0)
                {
                    LoadPrefab();
                }
                else
                {
                    // Invoke finds the method by its string name, so renaming LoadPrefab would
                    // stop the delayed load without a compile error.
                    Invoke("LoadPrefab", _delayTime);
                }
            }
        }

        private void LoadPrefab()
        {
            Transform parent = _isReplaceSelf ? transform.parent : transform;
            _prefabsGameObject = RENTANIXTool.AddChild(_prefabs, parent);
            if (_isResetActive)
            {
                _prefabsGameObject.SetActive(true);
            }
            if(_isResetLocal)
            {
                _prefabsGameObject.transform.localPosition = Vector3.zero;
            }

            // When replacing, the copy's local position is overwritten with this object's
            // position, so _isResetLocal has no lasting effect in this case. The copy is placed
            // just before this object among its siblings. prefabsGameObject still refers to the
            // copy after this object is destroyed.
            if (_isReplaceSelf)
            {
                _prefabsGameObject.transform.localPosition = transform.localPosition;
                _prefabsGameObject.transform.localScale = transform.localScale;
                RENTANIXTool.SetSiblingIndexBefore(_prefabsGameObject.transform, transform);
                Destroy(gameObject);
            }
        }
    }
}
