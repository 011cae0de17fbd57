/*
 * Keeps a sibling LayoutElement's preferred width and height matched to the preferred size of
 * another RectTransform, with an optional cap on each axis. SetDirty does all the work. It runs on
 * enable, on disable, on any property change, and whenever the target's UIBehaviourEventTrigger
 * reports a dimension change. The _target field records which RectTransform is currently
 * subscribed, so a new m_target is only picked up the next time SetDirty runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using RENTANIX;

namespace UnityEngine.UI
{
	[AddComponentMenu("Layout/Layout Element Target", 140)]
	[RequireComponent(typeof(RectTransform))]
	[RequireComponent(typeof(LayoutElement))]
	[ExecuteInEditMode]
	public class LayoutElementTarget : UIBehaviour
	{
		[SerializeField]
		private RectTransform m_target;
		/// <summary>
		/// This is the target currently listened to. It lags behind m_target until SetDirty syncs
		/// them, and it tells SetDirty which trigger to unsubscribe from.
		/// </summary>
		private RectTransform _target;
		public virtual RectTransform target
		{
			get { return m_target; }
			set
			{
				if (m_target != value)
				{
					m_target = value;
					SetDirty();
				}
			}
		}

		[SerializeField]
		private bool _matchWidth;
		public virtual bool matchWidth
		{
			get { return _matchWidth; }
			set
			{
				if (_matchWidth != value)
				{
					_matchWidth = value;
					SetDirty();
				}
			}
		}


		[SerializeField]
		private bool _matchHeight;
		public virtual bool matchHeight
		{
			get { return _matchHeight; }
			set
			{
				if (_matchHeight != value)
				{
					_matchHeight = value;
					SetDirty();
				}
			}
		}

        [BeginHorizontal, DisplayName("Max Width")]
        [SerializeField]
        private bool _isMaxWidth;
        
        [EndHorizontal, ShowIf("_isMaxWidth"), DisplayName(null)]
        [SerializeField]
        protected float m_maxWidth = -1;
        public float maxWidth
        {
            get { return m_maxWidth; }
            set
            {
                if (m_maxWidth != value)
                {
                    m_maxWidth = value;
                    SetDirty();
                }
            }
        }


        [BeginHorizontal, DisplayName("Max Height")]
        [SerializeField]
        private bool _isMaxHeight;
        [EndHorizontal, ShowIf("_isMaxHeight"), DisplayName(null)]
        [SerializeField]
        protected float m_maxHeight = -1;
        public float maxHeight
        {
            get { return m_maxHeight; }
            set
            {
                if (m_maxHeight != value)
                {
                    m_maxHeight = value;
                    SetDirty();
                }
            }
        }

        private LayoutElement m_layoutElement;
		/// <summary>
		/// Lazily fetches and caches the required LayoutElement on this GameObject.
		/// </summary>
		private LayoutElement layoutElement
		{
			get
			{
				if(m_layoutElement == null)
				{
					m_layoutElement = GetComponent<LayoutElement>();
				}
				return m_layoutElement;
			}
		}

		protected LayoutElementTarget()
		{}

		protected override void OnEnable()
		{
			base.OnEnable();
			SetDirty();
		}

		protected override void OnDisable()
		{
			if (_target != null)
			{
				// Detaches the listener so resizes of the target stop calling SetDirty on a
				// disabled component.
				var eventTrigger = _target.gameObject.GetComponent<UIBehaviourEventTrigger>();
				if (eventTrigger != null)
				{
					eventTrigger.onRectTransformDimensionsChange.RemoveListener(SetDirty);
				}
				_target = null;
			}
			SetDirty();
			base.OnDisable();
		}

        [Button]
		protected void SetDirty()
		{
			// An inactive component neither changes subscriptions nor writes sizes.
			if (!IsActive())
				return;

			if (layoutElement)
			{
				// The target has changed, so it moves the listener from the old target to the new
				// one.
				if (_target != m_target)
				{
					if (_target != null)
					{
						var eventTrigger = _target.gameObject.GetComponent<UIBehaviourEventTrigger>();
						if (eventTrigger != null)
						{
							eventTrigger.onRectTransformDimensionsChange.RemoveListener(SetDirty);
						}

					}
					_target = m_target;
					if (_target != null)
					{
                        // Subscribing means any resize of the target calls SetDirty again, keeping
                        // the match live.
                        var eventTrigger = RENTANIXTool.GetComponent<UIBehaviourEventTrigger>(_target.gameObject);
                        if (eventTrigger != null)
                        {
                            eventTrigger.onRectTransformDimensionsChange.AddListener(SetDirty);
                        }
					}
				}

			
				if (_target != null)
                {
                    // For example, turning the toggle on with m_maxWidth at -1 and a target
                    // preferred width of 120 sets the cap to 120. Turning it off resets the cap to
                    // -1, so a later toggle seeds it again. The field is written directly, not
                    // through the property, so this does not call SetDirty recursively.
                    if (_isMaxWidth && m_maxWidth <= 0)
                    {
                        m_maxWidth = LayoutUtility.GetPreferredSize(_target, (int)RectTransform.Axis.Horizontal);
                    }
                    else if(!_isMaxWidth && m_maxWidth >= 0)
                    {
                        m_maxWidth = -1;
                    }

                    if (_isMaxHeight && m_maxHeight <= 0)
                    {
                        m_maxHeight = LayoutUtility.GetPreferredSize(_target, (int)RectTransform.Axis.Vertical);
                    }
                    else if (!_isMaxHeight && m_maxHeight >= 0)
                    {
                        m_maxHeight = -1;
                    }

                    // An inactive target contributes no size, so each matched axis collapses to 0.
                    if (_target.gameObject.activeInHierarchy)
					{
						if (_matchWidth)
						{
                            var w = LayoutUtility.GetPreferredSize(_target, (int)RectTransform.Axis.Horizontal);
                            // With a preferred width of 300 and a cap of 200, this writes 200.
                            // Without the toggle, the cap is ignored.
                            if (_isMaxWidth && w > m_maxWidth)
                            {
                                w = m_maxWidth;
                            }
                            m_layoutElement.preferredWidth =  w;
							
						}
						if (_matchHeight)
						{
                            var h = LayoutUtility.GetPreferredSize(_target, (int)RectTransform.Axis.Vertical);
                            if (_isMaxHeight && h > m_maxHeight)
                            {
                                h = m_maxHeight;
                            }
                            m_layoutElement.preferredHeight = h;
						}
					}
					else
					{
						if (_matchWidth)
						{
							m_layoutElement.preferredWidth = 0;
						}
						if (_matchHeight)
						{
							m_layoutElement.preferredHeight = 0;
						}
					}
				}

			}
		}
	}
}
