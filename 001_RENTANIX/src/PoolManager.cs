/*
 * Pools scene objects and plain objects. GameObjects go under a lazily created "PoolManager" child
 * of this component, inside one holder child per object name. Other objects go into lists keyed by
 * their runtime type. Pushing first runs Clear on every IClearInPool component, including inactive
 * ones, or on the object itself. The GameObject is then deactivated and reparented, or the object
 * is appended to its list. Getting takes the most recently pushed entry, reparents it and
 * activates it. IsInPool depends on that holder layout: a GameObject counts as pooled when its
 * parent's parent is the root.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENTANIX
{
	/// <summary>
	/// 对象池。GameObject按名字存放在名为PoolManager的根节点下的同名节点里（PoolTools据此判断是否在池中）；
	/// 普通对象按类型存放。放入池中时调用IClearInPool.Clear。
	/// </summary>
	public class PoolManager : MonoSingleton<PoolManager>
	{
		private Transform _root;
		private Dictionary<Type, List<object>> _objectPools = new Dictionary<Type, List<object>>();

		/// <summary>
		/// 池的根节点，名字为PoolManager
		/// </summary>
		private Transform root
		{
			get
			{
				if (_root == null)
				{
					_root = new GameObject("PoolManager").transform;
					_root.SetParent(transform, false);
				}
				return _root;
			}
		}

		/// <summary>
		/// 从池中取出同名对象，没有则实例化预设；对象名与预设名相同
		/// </summary>
		public GameObject GetGameObject(GameObject prefab, Transform parent)
		{
			if (prefab == null)
			{
				return null;
			}
			// Pools are matched by name only, so two prefabs with the same name share one holder.
			GameObject go = GetGameObject(prefab.name, parent);
			if (go == null)
			{
				go = Instantiate(prefab);
				// The name is reset to drop the "(Clone)" suffix that Instantiate adds, so a later
				// push files the object under the prefab's holder.
				go.name = prefab.name;
				go.transform.SetParent(parent, false);
				go.SetActive(true);
			}
			return go;
		}

		/// <summary>
		/// 从池中取出同名对象，池中没有时返回null
		/// </summary>
		public GameObject GetGameObject(string name, Transform parent)
		{
			Transform holder = root.Find(name);
			if (holder == null || holder.childCount == 0)
			{
				return null;
			}
			// The last child is taken, so the object pushed most recently comes out first.
			GameObject go = holder.GetChild(holder.childCount - 1).gameObject;
			go.transform.SetParent(parent, false);
			go.SetActive(true);
			return go;
		}

		/// <summary>
		/// 回收对象：先清理(IClearInPool)，再隐藏并放到池中
		/// </summary>
		public void PushGameObject(GameObject go)
		{
			// An object that is already pooled is ignored, so a second push does not run Clear
			// again.
			if (go == null || IsInPool(go))
			{
				return;
			}
			foreach (MonoBehaviour com in go.GetComponentsInChildren<MonoBehaviour>(true))
			{
				IClearInPool clear = com as IClearInPool;
				if (clear != null)
				{
					clear.Clear();
				}
			}
			go.SetActive(false);
			Transform holder = root.Find(go.name);
			if (holder == null)
			{
				holder = new GameObject(go.name).transform;
				holder.SetParent(root, false);
			}
			go.transform.SetParent(holder, false);
		}

		public void PushGameObject(Component com)
		{
			if (com != null)
			{
				PushGameObject(com.gameObject);
			}
		}

		/// <summary>
		/// 从池中取出T，池中没有时isCreate为true则新建，否则返回null
		/// </summary>
		public T GetObject<T>(bool isCreate) where T : class, new()
		{
			List<object> list;
			if (_objectPools.TryGetValue(typeof(T), out list) && list.Count > 0)
			{
				// Lists are used as stacks: the last object pushed is returned first.
				T obj = (T)list[list.Count - 1];
				list.RemoveAt(list.Count - 1);
				return obj;
			}
			return isCreate ? new T() : null;
		}

		/// <summary>
		/// 回收普通对象，按实际类型存放
		/// </summary>
		public void PushObject(object obj)
		{
			if (obj == null || IsInPool(obj))
			{
				return;
			}
			IClearInPool clear = obj as IClearInPool;
			if (clear != null)
			{
				clear.Clear();
			}
			List<object> list;
			// Objects are keyed by their actual type, so a derived object pushed here is never
			// returned by GetObject of its base type.
			if (!_objectPools.TryGetValue(obj.GetType(), out list))
			{
				list = new List<object>();
				_objectPools[obj.GetType()] = list;
			}
			list.Add(obj);
		}

		/// <summary>
		/// 是否在池中。GameObject和组件看它是否在池的节点下
		/// </summary>
		public bool IsInPool(object obj)
		{
			GameObject go = obj as GameObject;
			if (obj is Component)
			{
				go = ((Component)obj).gameObject;
			}
			if (go != null)
			{
				Transform parent = go.transform.parent;
				// _root is read instead of root so this check never creates the pool node; before
				// anything is pooled it returns false.
				return _root != null && parent != null && parent.parent == _root;
			}
			List<object> list;
			return obj != null && _objectPools.TryGetValue(obj.GetType(), out list) && list.Contains(obj);
		}
	}
}
