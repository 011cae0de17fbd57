using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace RENTANIX
{
	/// <summary>
	/// Custom ContentSizeFitter. Note that this is just to control the Size, UnityEngine.UI.ContentSizeFitter to adjust the size of the control panel.
	/// </summary>
	[ExecuteInEditMode]
	[RequireComponent(typeof(RectTransform))]
	[AddComponentMenu("Layout/Content Size Fitter Pro", 141)]
	public class ContentSizeFitterPro : UIBehaviour, ILayoutSelfController
	{
		/// <summary>
		/// Determines how the content size should be fit along the corresponding axis.
		/// </summary>
		public enum FitMode
		{
			/// <summary>
			/// Don't perform any resizing.
			/// </summary>
			Unconstrained,

			/// <summary>
			/// Resize to fit the minimum size of the content.
			/// </summary>
			MinSize,

			/// <summary>
			/// Resize to fit the preferred size of the content.
			/// </summary>
			PreferredSize
		}

		/// <summary>
		/// How the content should be fit along the horizontal axis.
		/// </summary>
		/// <see cref="FitMode"/>
		[SerializeField]
		protected FitMode m_HorizontalFit = FitMode.Unconstrained;

		/// <summary>
		/// How the content should be fit along the vertical axis.
		/// </summary>
		/// <see cref="FitMode"/>
		[SerializeField]
		protected FitMode m_VerticalFit = FitMode.Unconstrained;

		[BeginHorizontal(enableIfMember = "m_HorizontalFit", enableIfValue = FitMode.PreferredSize)]
		[DisplayName("Min Width")]
		[SerializeField]
		bool _isMinWidth;

		/// <summary>
		/// How the content should be fit along the horizontal axis.
		/// </summary>
		/// <see cref="FitMode"/>
		[SerializeField]
		[EndHorizontal]
		[ShowIf("_isMinWidth")]
		[DisplayName(null)]
		protected float m_minWidth = 0;

		[BeginHorizontal(enableIfMember = "verticalFit", enableIfValue = FitMode.PreferredSize)]
		[DisplayName("Min Height")]
		[SerializeField]
		bool _isMinHeight;

		/// <summary>
		/// How the content should be fit along the vertical axis.
		/// </summary>
		/// <see cref="FitMode"/>
		[EndHorizontal]
		[ShowIf("_isMinHeight")]
		[DisplayName(null)]
		[SerializeField]
		protected float m_minHeight = 0;

		/// <summary>
		/// Get or set the horizontal fit.
		/// </summary>
		/// <value>The horizontal fit.</value>
		public FitMode horizontalFit { get { return m_HorizontalFit; } set { if (SetStruct(ref m_HorizontalFit, value)) SetDirty(); } }

		/// <summary>
		/// Get or set the vertical fit.
		/// </summary>
		/// <value>The vertical fit.</value>
		public FitMode verticalFit { get { return m_VerticalFit; } set { if (SetStruct(ref m_VerticalFit, value)) SetDirty(); } }

		/// <summary>
		/// Get or set the minimum width.
		/// </summary>
		/// <value>The minimum width.</value>
		public float minWidth { get { return m_minWidth; } set { if (m_minWidth != value) { m_minWidth = value; SetDirty(); } } }

		/// <summary>
		/// Get or set the minimum height.
		/// </summary>
		/// <value>The minimum height.</value>
		public float minHeight { get { return m_minHeight; } set { if (m_minHeight != value) { m_minHeight = value; SetDirty(); } } }

		[BeginHorizontal(enableIfMember = "horizontalFit", enableIfValue = FitMode.PreferredSize)]
		[DisplayName("Max Width")]
		[SerializeField]
		bool _isMaxWidth;

		[EndHorizontal]
		[ShowIf("_isMaxWidth")]
		[DisplayName(null)]
		[SerializeField]
		protected float m_maxWidth = -1;

		[BeginHorizontal(enableIfMember = "verticalFit", enableIfValue = FitMode.PreferredSize)]
		[DisplayName("Max Height")]
		[SerializeField]
		bool _isMaxHeight;

		[EndHorizontal]
		[ShowIf("_isMaxHeight")]
		[DisplayName(null)]
		[SerializeField]
		protected float m_maxHeight = -1;

		/// <summary>
		/// Get or set the maximum width.
		/// </summary>
		/// <value>The maximum width.</value>
		public float maxWidth { get { return m_maxWidth; } set { if (m_maxWidth != value) { m_maxWidth = value; SetDirty(); } } }

		/// <summary>
		/// Get or set the maximum height.
		/// </summary>
		/// <value>The maximum height.</value>
		public float maxHeight { get { return m_maxHeight; } set { if (m_maxHeight != value) { m_maxHeight = value; SetDirty(); } } }

		[System.NonSerialized]
		private RectTransform m_Rect;
		private RectTransform rectTransform
		{
			get
			{
				if (m_Rect == null)
					m_Rect = GetComponent<RectTransform>();
				return m_Rect;
			}
		}

		private DrivenRectTransformTracker m_Tracker;

		protected ContentSizeFitterPro() { }

		protected override void OnEnable()
		{
			base.OnEnable();
			SetDirty();
		}

		protected override void OnDisable()
		{
			m_Tracker.Clear();
			LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
			base.OnDisable();
		}

		protected override void OnRectTransformDimensionsChange()
		{
			SetDirty();
		}

		private void HandleSelfFittingAlongAxis(int axis)
		{
			FitMode fitting = (axis == 0 ? horizontalFit : verticalFit);
			if (fitting == FitMode.Unconstrained)
			{
				// Keep a reference to the tracked transform, but don't control its properties:
				m_Tracker.Add(this, rectTransform, DrivenTransformProperties.None);
				return;
			}

			m_Tracker.Add(this, rectTransform, (axis == 0 ? DrivenTransformProperties.SizeDeltaX : DrivenTransformProperties.SizeDeltaY));

			// Set size to min or preferred size

			if (fitting == FitMode.MinSize)
				rectTransform.SetSizeWithCurrentAnchors((RectTransform.Axis)axis, LayoutUtility.GetMinSize(m_Rect, axis));
			else
			{
				// A max limit that is switched on but not above zero is set from the current
				// preferred size; switching it off resets it to -1. Both axes are updated on each
				// call.
				if (_isMaxWidth && m_maxWidth <= 0)
					m_maxWidth = LayoutUtility.GetPreferredSize(m_Rect, 0);
				else if (!_isMaxWidth && m_maxWidth >= 0)
					m_maxWidth = -1;


				if (_isMaxHeight && m_maxHeight <= 0)
					m_maxHeight = LayoutUtility.GetPreferredSize(m_Rect, 1);
				else if (!_isMaxHeight && m_maxHeight >= 0)
					m_maxHeight = -1;


				var tempValue = LayoutUtility.GetPreferredSize(m_Rect, axis);
				var tempAxis = (RectTransform.Axis)axis;

				if (tempAxis == RectTransform.Axis.Horizontal)
				{
					// The minimum is checked before the maximum, so if the minimum is larger than
					// the maximum, the maximum wins.
					if (_isMinWidth && tempValue < m_minWidth)
					{
						tempValue = m_minWidth;
					}
					if (_isMaxWidth && tempValue > m_maxWidth)
					{
						tempValue = m_maxWidth;
					}
				}
				else
				{
					if (_isMinHeight && tempValue < m_minHeight)
					{
						tempValue = m_minHeight;
					}
					if (_isMaxHeight && tempValue > m_maxHeight)
					{
						tempValue = m_maxHeight;
					}
				}

				rectTransform.SetSizeWithCurrentAnchors(tempAxis, tempValue);
			}
		}

		/// <summary>
		/// Calculate and apply the horizontal component of the size to the RectTransform
		/// </summary>
		public virtual void SetLayoutHorizontal()
		{
			// The tracker is cleared only here. SetLayoutVertical adds to the same tracker, so the
			// horizontal pass has to come first.
			m_Tracker.Clear();
			HandleSelfFittingAlongAxis(0);
		}

		/// <summary>
		/// Calculate and apply the vertical component of the size to the RectTransform
		/// </summary>
		public virtual void SetLayoutVertical()
		{
			HandleSelfFittingAlongAxis(1);
		}

		/// <summary>
		/// Mark the ContentSizeFitter as dirty.
		/// </summary>
		[Button]
		protected void SetDirty()
		{
			// Layout is not rebuilt while the component is inactive; OnEnable marks it dirty
			// again.
			if (!IsActive())
				return;

			LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
		}

		/// <summary>
		/// Method called to set a struct value and notify of the change if it has changed.
		/// </summary>
		/// <param name="currentValue">Reference to the current value.</param>
		/// <param name="newValue">The new value.</param>
		/// <returns>True if the value has changed.</returns>
		public bool SetStruct<T>(ref T currentValue, T newValue) where T : struct
		{
			// Reports whether the value changed, so that setters mark a rebuild only on a real
			// change.
			if (currentValue.Equals(newValue))
				return false;
			currentValue = newValue;
			return true;
		}
	}
}
