/*
 * Displays either a pooled prefab instance or an image, chosen again each time path is set. A path
 * ending in .prefab clears any image and returns the earlier instance to the pool. It then takes
 * an instance from PoolManager by file name, or loads the prefab asynchronously when the pool
 * returns none. Other non-empty paths go to an Image2D, and an empty path returns the instance to
 * the pool.
 */
using UnityEngine;

namespace RENTANIX
{
    //两种使用方式:
    //以 .prefab 结尾的路径 作为 prefab 加载,通过path分割得出界面名，从对象池获取
    //其他路径作为图片加载
    public class PrefabUI : GBehaviour
    {
        [SerializeField]
        private string _path;

        public string path
        {
            get { return _path; }
            set
            {
                _path = value;
                Load();
            }
        }
        private GameObject _go;
        private Image2D _image2d;
        private void Load()
        {
            if (string.IsNullOrEmpty(_path))
            {
                if (_go != null)
                {
                    MonoSingleton<PoolManager>.Instance.PushGameObject(_go);
                    _go = null;
                }
            }
            else if (_path.EndsWith(".prefab"))
            {
                if (_image2d != null)
                {
                    _image2d.path = null;
                    _image2d.image.enabled = false;
                }

                if (_go != null)
                {
                    MonoSingleton<PoolManager>.Instance.PushGameObject(_go);
                }

                int i = _path.LastIndexOf("/");
                int j = _path.LastIndexOf(".");
                // Takes the name between the last slash and the last dot, so "ui/Shop.prefab"
                // gives "Shop". Without a slash, i is -1 and the name starts at index 0.
                var goName = _path.Substring(i+1,j-i-1);
                _go = MonoSingleton<PoolManager>.Instance.GetGameObject(goName, transform);
                //如果没有可能没有池数据
                if (_go == null)
                {
                    ResourceManager.Instance.LoadAsync(_path, OnLoadPrefab, null, null, true);
                }
            }
            else
            {
                if (_image2d == null)
                {
                    _image2d = RENTANIXTool.GetComponent<Image2D>(gameObject);
                }
                _image2d.image.enabled = true;
                _image2d.path = _path;
                if (_go != null)
                {
                    MonoSingleton<PoolManager>.Instance.PushGameObject(_go);
                    _go = null;
                }

            }

        }
        private void OnLoadPrefab(string p, Object obj, bool ieError) {
            // Failed loads, non-GameObject assets and results for a path that has since changed
            // are dropped, so only the latest request creates a child.
            if (ieError || p != _path || !(obj is GameObject))
            {
                return;
            }
            _go = RENTANIXTool.AddChild(obj as GameObject, transform);
        }
    }
}
