/*
 * Static helpers for Unity objects. They cover recursive layer and sorting setup, sibling
 * reordering, and a shared "RENTANIX" root kept across scene loads with named children. They also
 * place RectTransforms against the parent, the mouse or a target, create objects and answer a few
 * queries. Several helpers build on others: CreateMono uses GetRENTANIXRootChild and GetComponent,
 * AddChild uses CreateChild and SetLayer, and both placement helpers turn their anchor into two
 * points in the parent's space for SetPosByPoints. _root caches the root transform between calls.
 */
using UnityEngine;

namespace RENTANIX
{
	/// <summary>
	/// RENTANIX常用工具方法：层级、排序、父子关系、位置、创建对象
	/// </summary>
	public static class RENTANIXTool
	{
		public enum EditorMode
		{
			editing,
			playing,
		}

		/// <summary>
		/// 当前运行状态；没有编辑器时运行中即为playing
		/// </summary>
		public static EditorMode editorMode
		{
			// Edit mode in the editor and any state that is not playing both report editing.
			get { return Application.isPlaying ? EditorMode.playing : EditorMode.editing; }
		}

		/// <summary>
		/// When the cached root has been destroyed, Unity's null check on it is true and the next
		/// call builds a new root.
		/// </summary>
		private static Transform _root;

		#region 层级与排序

		/// <summary>
		/// 设置对象及其所有子物体的layer
		/// </summary>
		public static void SetLayer(GameObject go, int layer)
		{
			if (go == null)
			{
				return;
			}
			go.layer = layer;
			Transform tf = go.transform;
			for (int i = 0; i < tf.childCount; i++)
			{
				// Depth-first recursion reaches every descendant, including inactive ones.
				SetLayer(tf.GetChild(i).gameObject, layer);
			}
		}

		/// <summary>
		/// 设置为目标层（父级）的layer
		/// </summary>
		public static void SetLayer(GameObject go, Transform layer)
		{
			if (layer != null)
			{
				// Only the Transform's layer number is used, and a null Transform leaves go
				// unchanged.
				SetLayer(go, layer.gameObject.layer);
			}
		}

		/// <summary>
		/// 对象内的Canvas和Renderer使用目标层所在Canvas的sortingLayer
		/// </summary>
		public static void SetSortingLayer(GameObject go, Transform layer)
		{
			if (go == null || layer == null)
			{
				return;
			}
			// The nearest Canvas on layer or one of its ancestors supplies the sorting layer name.
			Canvas layerCanvas = layer.GetComponentInParent<Canvas>();
			if (layerCanvas == null)
			{
				return;
			}
			string sortingLayerName = layerCanvas.sortingLayerName;
			foreach (Canvas canvas in go.GetComponentsInChildren<Canvas>(true))
			{
				canvas.sortingLayerName = sortingLayerName;
			}
			foreach (Renderer renderer in go.GetComponentsInChildren<Renderer>(true))
			{
				renderer.sortingLayerName = sortingLayerName;
			}
		}

		/// <summary>
		/// 对象内的Canvas和Renderer的sortingOrder加上offset（增量，不是设值）
		/// </summary>
		public static void SetOrderInLayer(GameObject go, int offset)
		{
			// Example: orders 3 and 5 with offset 10 become 13 and 15, and an offset of 0 leaves
			// them as they are.
			if (go == null || offset == 0)
			{
				return;
			}
			foreach (Canvas canvas in go.GetComponentsInChildren<Canvas>(true))
			{
				canvas.sortingOrder += offset;
			}
			foreach (Renderer renderer in go.GetComponentsInChildren<Renderer>(true))
			{
				renderer.sortingOrder += offset;
			}
		}

		#endregion

		#region 父子关系

		public static void SetChildParent(GameObject child, Transform parent, bool worldPositionStays)
		{
			if (child != null)
			{
				child.transform.SetParent(parent, worldPositionStays);
			}
		}

		/// <summary>
		/// 把tf放到同级的target之前
		/// </summary>
		public static void SetSiblingIndexBefore(Transform tf, Transform target)
		{
			// Example: with siblings A,B,C,D, tf A (0) and target C (2), A moves to index 1,
			// giving B,A,C,D.
			int index = tf.GetSiblingIndex();
			int targetIndex = target.GetSiblingIndex();
			// SetSiblingIndex takes tf out first, so a target after tf moves down by one.
			tf.SetSiblingIndex(index < targetIndex ? targetIndex - 1 : targetIndex);
		}

		/// <summary>
		/// 把tf放到同级的target之后
		/// </summary>
		public static void SetSiblingIndexAfter(Transform tf, Transform target)
		{
			int index = tf.GetSiblingIndex();
			int targetIndex = target.GetSiblingIndex();
			// Example: with siblings A,B,C,D, tf A and target C gives B,C,A,D, while tf D and
			// target B gives A,B,D,C.
			tf.SetSiblingIndex(index < targetIndex ? targetIndex : targetIndex + 1);
		}

		/// <summary>
		/// RENTANIX根节点下指定名字的子节点，没有则创建。根节点名为RENTANIX，切换场景不销毁
		/// </summary>
		public static Transform GetRENTANIXRootChild(string name)
		{
			if (_root == null)
			{
				GameObject rootGo = new GameObject("RENTANIX");
				Object.DontDestroyOnLoad(rootGo);
				_root = rootGo.transform;
			}
			// Find matches a direct child by name, so repeated calls with one name return the same
			// node.
			Transform child = _root.Find(name);
			if (child == null)
			{
				child = new GameObject(name).transform;
				child.SetParent(_root, false);
			}
			return child;
		}

		#endregion

		#region 位置

		/// <summary>
		/// 移到父级的中间
		/// </summary>
		public static void Center(Transform tf)
		{
			RectTransform rt = tf as RectTransform;
			RectTransform parent = tf.parent as RectTransform;
			if (rt == null || parent == null)
			{
				tf.localPosition = Vector3.zero;
				return;
			}
			Vector2 center = parent.rect.center;
			Vector2 ownCenter = rt.rect.center;
			Vector3 scale = rt.localScale;
			// Example: with the parent's rect centre at (0,0), the own rect centre at (10,-5) and
			// scale 2, localPosition becomes (-20,10) and z is kept.
			rt.localPosition = new Vector3(center.x - ownCenter.x * scale.x, center.y - ownCenter.y * scale.y, rt.localPosition.z);
		}

		public static void Center(GameObject go)
		{
			Center(go.transform);
		}

		/// <summary>
		/// 移动使其不超出父级的范围；比父级大时对齐左上
		/// </summary>
		public static void ClampInParent(RectTransform tf)
		{
			// Example: with parent x from -100 to 100 and a child from -30 to 30 at x 90, the
			// right edge 120 is pulled in by 20, leaving x 70.
			RectTransform parent = tf == null ? null : tf.parent as RectTransform;
			if (parent == null)
			{
				return;
			}
			Rect bounds = parent.rect;
			Rect rect = tf.rect;
			Vector3 scale = tf.localScale;
			Vector3 pos = tf.localPosition;
			float minX = pos.x + rect.xMin * scale.x;
			float maxX = pos.x + rect.xMax * scale.x;
			float minY = pos.y + rect.yMin * scale.y;
			float maxY = pos.y + rect.yMax * scale.y;
			if (maxX > bounds.xMax)
			{
				pos.x -= maxX - bounds.xMax;
				// Moving minX with the right-edge shift lets the left check win when tf is wider
				// than the parent, which aligns the left edges.
				minX -= maxX - bounds.xMax;
			}
			if (minX < bounds.xMin)
			{
				pos.x += bounds.xMin - minX;
			}
			// The bottom is checked before the top, so a tf taller than the parent ends up
			// top-aligned.
			if (minY < bounds.yMin)
			{
				pos.y += bounds.yMin - minY;
				maxY += bounds.yMin - minY;
			}
			if (maxY > bounds.yMax)
			{
				pos.y -= maxY - bounds.yMax;
			}
			tf.localPosition = pos;
		}

		/// <summary>
		/// 鼠标位置在parent内的本地坐标
		/// </summary>
		public static Vector2 MouseToLocalPoint(Transform parent)
		{
			Canvas canvas = parent.GetComponentInParent<Canvas>();
			Camera cam = null;
			// A screen-space overlay canvas uses a null camera for the screen-to-local conversion.
			if (canvas != null && canvas.renderMode != RenderMode.ScreenSpaceOverlay)
			{
				cam = canvas.worldCamera;
			}
			Vector2 pos;
			RectTransformUtility.ScreenPointToLocalPointInRectangle(parent as RectTransform, Input.mousePosition, cam, out pos);
			return pos;
		}

		/// <summary>
		/// 放在鼠标的上方（isUpFirst）或下方，上方放不下时放下方，反之亦然
		/// </summary>
		public static void SetPosByMouse(RectTransform tf, bool isUpFirst = true)
		{
			Vector2 pos = MouseToLocalPoint(tf.parent);
			SetPosByPoints(tf, pos, pos, isUpFirst);
		}

		/// <summary>
		/// 放在目标的上方（isUpFirst）或下方，水平居中对齐目标
		/// </summary>
		public static void SetPosByTarget(RectTransform tf, RectTransform target, bool isUpFirst = true)
		{
			Transform parent = tf.parent;
			Rect r = target.rect;
			// The target's top-centre and bottom-centre points pass through world space into the
			// parent's local space, the same space as tf.localPosition.
			Vector2 top = parent.InverseTransformPoint(target.TransformPoint(new Vector3(r.center.x, r.yMax, 0)));
			Vector2 bottom = parent.InverseTransformPoint(target.TransformPoint(new Vector3(r.center.x, r.yMin, 0)));
			SetPosByPoints(tf, top, bottom, isUpFirst);
		}

		/// <summary>
		/// Puts tf's bottom edge on top (above) or its top edge on bottom (below), centred on their x.
		/// </summary>
		static void SetPosByPoints(RectTransform tf, Vector2 top, Vector2 bottom, bool isUpFirst)
		{
			Rect rect = tf.rect;
			Vector3 scale = tf.localScale;
			// Example: with rect yMin -20, yMax 20, scale 1, top.y 50 and bottom.y -50, upY is 70
			// and downY is -70.
			float upY = top.y - rect.yMin * scale.y;
			float downY = bottom.y - rect.yMax * scale.y;
			bool isUp = isUpFirst;
			RectTransform parent = tf.parent as RectTransform;
			if (parent != null)
			{
				bool upFits = upY + rect.yMax * scale.y <= parent.rect.yMax;
				bool downFits = downY + rect.yMin * scale.y >= parent.rect.yMin;
				// The preferred side is kept unless it does not fit and the other side does. When
				// neither side fits, the preferred side is still used.
				isUp = isUpFirst ? (upFits || !downFits) : (upFits && !downFits);
			}
			Vector3 pos = tf.localPosition;
			// Horizontally, tf's rect centre is placed on the x of the top point.
			pos.x = top.x - rect.center.x * scale.x;
			pos.y = isUp ? upY : downY;
			tf.localPosition = pos;
		}

		#endregion

		#region 创建

		/// <summary>
		/// 在parent下创建空对象
		/// </summary>
		public static GameObject CreateChild(string name, Transform parent)
		{
			GameObject go = new GameObject(name);
			go.transform.SetParent(parent, false);
			if (parent != null)
			{
				// Only the new object gets the parent's layer, and a null parent leaves the
				// default layer.
				go.layer = parent.gameObject.layer;
			}
			return go;
		}

		/// <summary>
		/// 在parent下实例化预设（或复制对象），名字与原对象相同
		/// </summary>
		public static GameObject CreateChild(GameObject original, Transform parent)
		{
			GameObject go = Object.Instantiate(original);
			// Resetting the name removes the "(Clone)" suffix that Instantiate adds.
			go.name = original.name;
			go.transform.SetParent(parent, false);
			return go;
		}

		/// <summary>
		/// 在parent下创建带RectTransform的空对象
		/// </summary>
		public static GameObject CreateUGUIChild(string name, Transform parent)
		{
			GameObject go = new GameObject(name, typeof(RectTransform));
			go.transform.SetParent(parent, false);
			if (parent != null)
			{
				go.layer = parent.gameObject.layer;
			}
			return go;
		}

		/// <summary>
		/// 在parent下实例化预设，并使用parent的layer
		/// </summary>
		public static GameObject AddChild(GameObject prefab, Transform parent)
		{
			if (prefab == null)
			{
				return null;
			}
			GameObject go = CreateChild(prefab, parent);
			// With a null parent SetLayer does nothing, so the prefab's own layers remain.
			SetLayer(go, parent);
			return go;
		}

		/// <summary>
		/// 创建挂着T的对象。isInRoot为true时放在RENTANIX根节点下并复用同名对象
		/// </summary>
		public static T CreateMono<T>(string name, bool isInRoot, bool isDontDestroyOnLoad, HideFlags hideFlags) where T : Component
		{
			// With isInRoot, a second call with the same name returns the same object, and
			// GetComponent reuses a T already on it.
			GameObject go = isInRoot ? GetRENTANIXRootChild(name).gameObject : new GameObject(name);
			go.hideFlags = hideFlags;
			if (isDontDestroyOnLoad && Application.isPlaying)
			{
				Object.DontDestroyOnLoad(go);
			}
			return GetComponent<T>(go);
		}

		#endregion

		#region 查询

		/// <summary>
		/// 获取组件，没有则添加
		/// </summary>
		public static T GetComponent<T>(GameObject go) where T : Component
		{
			T com = go.GetComponent<T>();
			if (com == null)
			{
				com = go.AddComponent<T>();
			}
			return com;
		}

		/// <summary>
		/// 是否为预设（资源），而不是场景中的对象。
		/// A prefab is a root object outside the live hierarchy, as a prefab asset is in Unity; the
		/// engine stand-in has no asset scene, so prefabs the host builds are kept inactive at the root.
		/// </summary>
		public static bool IsPrefabs(GameObject go)
		{
			return go != null && go.transform.parent == null && !go.activeInHierarchy;
		}

		/// <summary>
		/// 回调的对象是否还活着：目标是已销毁的引擎对象时为false
		/// </summary>
		public static bool IsAlive(System.Delegate callback)
		{
			if (callback == null)
			{
				return false;
			}
			object target = callback.Target;
			// Casting to UnityEngine.Object makes the comparison use Unity's null check, which is
			// true for destroyed objects. Static callbacks have a null target and count as alive.
			if (target is Object)
			{
				return (Object)target != null;
			}
			return true;
		}

		#endregion
	}
}
