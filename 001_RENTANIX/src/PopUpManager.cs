/*
 * Creates or reuses pop-up objects under a given parent and gives them the manager's shared mask
 * settings. AddPopUp first looks an id up through GetPopUp, which reads weak references from
 * PopUpComponent.idMap. If that finds nothing, it uses the passed live object, or an instance
 * taken from PoolManager. A returned component is always given the id, the modal flag, and this
 * manager's mask prefab and mask colour.
 */
using System; using System.Collections; using System.Collections.Generic; using UnityEngine;
namespace RENTANIX {
	/// <summary>
	/// 弹出菜单管理类.
	/// </summary>
	public class PopUpManager : MonoSingleton<PopUpManager> {
		/// <summary>
		/// 模态层的对象，与maskColor和maskAlpha互斥，设置自定义模态层后maskColor和maskAlpha不会再有效果.
		/// </summary>
		[SerializeField][Tooltip("模态层的对象，与maskColor和maskAlpha互斥，设置自定义模态层后maskColor和maskAlpha不会再有效果.")]public GameObject maskPrefab;

		/// <summary>
		/// 添加界面.
		/// </summary>
		/// <param name="prefabOrGameObject">PopUp的预设或者对象.</param>
		/// <param name="parentLayer">要添加到的界面的父层.</param>
		/// <param name="isMask">是否为模式框.</param>
		/// <param name="nameIsId">PopUp的预设或者对象的名字（包括后缀）作为id.</param>
		/// <returns>相应组件.</returns>
		public PopUpComponent AddPopUp(GameObject prefabOrGameObject, Transform parentLayer, bool isMask = false, bool nameIsId = false) {
			if (prefabOrGameObject == null) return null;
			// With nameIsId the object's name, suffix included, is passed on as the id. Otherwise
			// the id is null and no lookup by id happens.
			return AddPopUp(prefabOrGameObject, parentLayer, isMask, nameIsId ? prefabOrGameObject.name : null);
		}

		/// <summary>
		/// 添加界面.
		/// </summary>
		/// <param name="prefabOrGameObject">PopUp的预设或者对象.</param>
		/// <param name="parentLayer">要添加到的界面的父层.</param>
		/// <param name="isMask">是否为模式框.</param>
		/// <param name="id">PopUp的名字.</param>
		/// <returns>相应组件.</returns>
		public PopUpComponent AddPopUp(GameObject prefabOrGameObject, Transform parentLayer, bool isMask, string id) {
			if(parentLayer == null || prefabOrGameObject == null) return null;
			PopUpComponent popUpCom = null;
			if (!string.IsNullOrEmpty(id)) {
				popUpCom = GetPopUp(id);
			}
			if (popUpCom != null) {
				// A live scene object that is neither a prefab asset nor parked in the pool takes
				// priority over an id match. If the id points at a different object, the lookup
				// result is dropped so the passed object is used instead.
				if (!RENTANIXTool.IsPrefabs(prefabOrGameObject) && PoolTools.IsAliveNoInPool(prefabOrGameObject)) {
					if (popUpCom.gameObject != prefabOrGameObject) {
						popUpCom = null;
					}
				}
			}
			if (popUpCom == null) {
				GameObject popUp = null;
				if (!RENTANIXTool.IsPrefabs(prefabOrGameObject) && PoolTools.IsAliveNoInPool(prefabOrGameObject)) {
					popUp = prefabOrGameObject;
					popUpCom = popUp.GetComponent<PopUpComponent>();
				}
				// Prefabs and pooled objects are instanced through PoolManager under parentLayer.
				// A live object found without a PopUpComponent is moved under parentLayer, and
				// RENTANIXTool.GetComponent is called on it.
				if (popUpCom == null) {
					if (popUp == null) {
						popUp = PoolManager.Instance.GetGameObject(prefabOrGameObject, parentLayer);
					} else {
						RENTANIXTool.SetChildParent(popUp, parentLayer, false);
					}
					popUpCom = RENTANIXTool.GetComponent<PopUpComponent>(popUp);
				}
			}
			if (popUpCom != null) {
				if (popUpCom.transform.parent != parentLayer) {
					popUpCom.transform.SetParent(parentLayer, false);
				}
				// The id is written even when it is null, so a call without an id replaces any id
				// the reused component held.
				popUpCom.id = id;
				popUpCom.maskPrefab = maskPrefab;
				popUpCom.maskColor = maskColor;
				popUpCom.isMask = isMask;
			}
			return popUpCom;
		}

		/// <summary>
		/// 编辑器里添加一个模态层时使用的颜色.
		/// </summary>
		[Tooltip("模态颜色")]public Color maskColor = new Color(0, 0, 0, 0.4f);

		/// <summary>
		/// 是否存在指定的PopUp.
		/// </summary>
		/// <param name="id">PopUp的名字.</param>
		/// <returns><c>true</c>, 如果找到了PopUp, <c>false</c> 否则.</returns>
		public bool HasPop(string id) {
			return GetPopUp(id) != null;
		}

		/// <summary>
		/// 获取指定的PopUp
		/// </summary>
		/// <param name="id">PopUp的名字.</param>
		/// <returns>The pop up.</returns>
		public PopUpComponent GetPopUp(string id) {
			WeakReference weakReference = null;
			// A missing id and a weak reference whose target has been collected both give null.
			PopUpComponent.idMap.TryGetValue(id, out weakReference);
			PopUpComponent popUp = null;
			if (weakReference != null) {
				popUp = weakReference.Target as PopUpComponent;
			}
			return popUp;
		}
	}
}
