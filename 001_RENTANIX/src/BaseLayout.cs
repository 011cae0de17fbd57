/*
 * Arranges the active child RectTransforms of this object. Init keeps any SetPosition setter that
 * is already assigned and otherwise installs direct localPosition writes. It then marks the view
 * dirty, so the next GBehaviour refresh runs UpdateLayout. Subclasses read their children from
 * GetLayoutChildren and place each one through SetPosition. Adding, removing or reordering
 * children marks the view dirty again while auto-layout is on.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENTANIX
{
	/// <summary>
	/// 布局基类：刷新时调用UpdateLayout排列子物体，子物体位置经SetPosition设置（可替换为动画效果）
	/// </summary>
	[RequireComponent(typeof(RectTransform))]
	public class BaseLayout : GBehaviour
	{
		[SerializeField]
		private bool _isAutoLayout = true;

		/// <summary>
		/// 布局完成
		/// </summary>
		public UEvent onLayoutComplete = new UEvent();

		/// <summary>
		/// 设置子物体位置的方法，默认为DefautSetPositionFun
		/// </summary>
		public System.Action<Transform, Vector3> SetPosition;

		/// <summary>
		/// 子物体变化时自动重新布局
		/// </summary>
		public bool isAutoLayout
		{
			get { return _isAutoLayout; }
		}

		public RectTransform rectTransform
		{
			get { return transform as RectTransform; }
		}

		protected override void Init()
		{
			base.Init();
			// A setter assigned before Init ran stays in place; only a null one gets the default.
			if (SetPosition == null)
			{
				SetPosition = DefautSetPositionFun;
			}
			// The first layout pass waits for the next LateUpdate instead of running inside Awake.
			InvalidView();
		}

		protected override void UpdateView()
		{
			base.UpdateView();
			UpdateLayout();
		}

		/// <summary>
		/// 排列子物体，子类重写
		/// </summary>
		protected virtual void UpdateLayout()
		{
		}

		/// <summary>
		/// 默认的设置位置方法：直接设置localPosition
		/// </summary>
		public void DefautSetPositionFun(Transform target, Vector3 pos)
		{
			target.localPosition = pos;
		}

		/// <summary>
		/// 参与布局的子物体：激活的、没有启用IgnoreLayout的RectTransform
		/// </summary>
		protected List<RectTransform> GetLayoutChildren()
		{
			List<RectTransform> children = new List<RectTransform>();
			for (int i = 0; i < transform.childCount; i++)
			{
				RectTransform child = transform.GetChild(i) as RectTransform;
				// The check uses activeSelf, so a child whose own flag is on still counts while an
				// ancestor is inactive.
				if (child == null || !child.gameObject.activeSelf)
				{
					continue;
				}
				IgnoreLayout ignore = child.GetComponent<IgnoreLayout>();
				// An IgnoreLayout component that is present but disabled does not exclude its
				// child.
				if (ignore != null && ignore.enabled)
				{
					continue;
				}
				children.Add(child);
			}
			return children;
		}

		protected virtual void OnTransformChildrenChanged()
		{
			// With auto-layout off, child changes leave the layout stale until InvalidView or
			// Refresh is called.
			if (_isAutoLayout)
			{
				InvalidView();
			}
		}
	}
}
