/*
 * Wraps the ScrollRect on the same object. Awake forwards its onValueChanged to onScroll. Each
 * LateUpdate, while isAutoScrollLast is set, content is snapped to maxScrollValue whenever it sits
 * above that point. The list therefore stays at the end while the flag is on.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENTANIX
{
	/// <summary>
	/// 纵向滚动列表：滚动时派发onScroll；isAutoScrollLast时内容增加后自动滚到最后
	/// </summary>
	[RequireComponent(typeof(ScrollRect))]
	public class ScrollList : MonoBehaviour
	{
		/// <summary>
		/// 是否自动滚动到最后
		/// </summary>
		public bool isAutoScrollLast = true;

		public UEvent onScroll = new UEvent();

		private ScrollRect _scrollRect;

		private ScrollRect scrollRect
		{
			get
			{
				if (_scrollRect == null)
				{
					_scrollRect = GetComponent<ScrollRect>();
				}
				return _scrollRect;
			}
		}

		/// <summary>
		/// 当前滚动距离，0为顶部
		/// </summary>
		public float scrollValue
		{
			get { return scrollRect.content.anchoredPosition.y; }
		}

		/// <summary>
		/// 最大滚动距离（内容高度减去可视区域高度）
		/// </summary>
		public float maxScrollValue
		{
			get
			{
				// When no viewport is assigned, this object's own rect serves as the visible area.
				RectTransform viewport = scrollRect.viewport != null ? scrollRect.viewport : transform as RectTransform;
				// Example: content 800 high in a 300 viewport gives 500, and content shorter than
				// the viewport gives 0.
				return Mathf.Max(0, scrollRect.content.rect.height - viewport.rect.height);
			}
		}

		protected void Awake()
		{
			scrollRect.onValueChanged.AddListener(OnValueChanged);
		}

		protected void LateUpdate()
		{
			if (isAutoScrollLast && scrollValue < maxScrollValue)
			{
				RectTransform content = scrollRect.content;
				content.anchoredPosition = new Vector2(content.anchoredPosition.x, maxScrollValue);
			}
		}

		void OnValueChanged(Vector2 value)
		{
			onScroll.Invoke();
		}
	}
}
