/*
 * A button wrapper that keeps a label string, an optional icon picked by name, and a focus state
 * that swaps which Graphic the Button tints. Init caches the Button and sets graphic to its target
 * graphic when none is assigned. UpdateView shows the icon child named by iconName and reapplies
 * focus, which also rewrites the label.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENTANIX
{
	[RequireComponent(typeof(Button))]
	public class ConfirmButton : GBehaviour
	{

		[SerializeField]
		protected Graphic graphic;
		[SerializeField]
		protected Graphic focusGraphic;

		[SerializeField]
		[Tooltip("如果不设置则每次text设值都会扫描活动的Text组件附值")]
		protected Text textField;

		[SerializeField]
		protected GameObject iconContent;
		private string _text;
		private string _icon;
		[SerializeField]
		private bool _isFocus = false;
		private Button _button;
		public Button button
		{
			get
			{
				// Falls back to GetComponent before Init has cached _button.
				return this._button ?? GetComponent<Button>();
			}
		}

		public ConfirmButtonIcon icon
		{
			get
			{
				if (!string.IsNullOrEmpty(_icon))
				{
					return (ConfirmButtonIcon)System.Enum.Parse(typeof(ConfirmButtonIcon), _icon);
				}
				return ConfirmButtonIcon.None;
			}
			set
			{
				if (_icon == value.ToString())
					return;
				_icon = value.ToString();
				InvalidView();
			}
		}
		public string iconName
		{
			get
			{
				return _icon;
			}
			set
			{
				if (_icon == value)
					return;
				_icon = value;
				InvalidView();
			}
		}

		public string text
		{
			get
			{
				return _text;
			}
			set
			{
				_text = value;
				SetText(_text);
			}
		}

		public bool isFocus
		{
			get
			{
				return _isFocus;
			}
			set
			{
				// An unchanged value is skipped. UpdateView still reapplies the stored state, so a
				// serialized _isFocus takes effect on refresh.
				if (_isFocus == value)
					return;
				SetFocus(value);
			}
		}

		public void AddIcon(GameObject value)
		{
			if (iconContent != null && value != null)
			{
				value.transform.SetParent(iconContent.transform, false);
				InvalidView();
			}
		}
		protected override void Init()
		{
			base.Init();
			if (textField != null)
				_text = textField.text;
			else
				_text = "";
			_button = GetComponent<Button>();
			if (this.graphic == null)
				this.graphic = _button.targetGraphic;
		}

		public override void Clear()
		{
			base.Clear();
			if (textField != null)
			{
				textField.text = "";
			}
			this._icon = null;
		}
		protected override void UpdateView()
		{
			base.UpdateView();
			if (iconContent != null)
			{
				for (int i = iconContent.transform.childCount - 1; i >= 0; i--)
				{
					iconContent.transform.GetChild(i).gameObject.SetActive(false);
				}
				RectTransform iconCotainer = null;
				if (_icon != null)
				{
					iconCotainer = iconContent.transform.Find(_icon) as RectTransform;
				}
				if (iconCotainer != null)
				{
					iconContent.SetActive(true);
					iconCotainer.gameObject.SetActive(true);
				}
				else
				{
					iconContent.SetActive(false);
				}
			}

			SetFocus(_isFocus);
		}

		/// <summary>
		/// Needs both _button and graphic. Without focusGraphic, a focused button keeps the normal
		/// graphic. The shown graphic becomes the Button's targetGraphic so that state tints apply
		/// to it, and the other one is hidden.
		/// </summary>
		private void SetFocus(bool value)
		{
			_isFocus = value;
			if (_button != null && graphic != null)
			{
				if (_isFocus && focusGraphic != null)
				{
					_button.targetGraphic = focusGraphic;
					focusGraphic.gameObject.SetActive(true);
					graphic.gameObject.SetActive(false);
				}
				else
				{
					_button.targetGraphic = graphic;
					graphic.gameObject.SetActive(true);
					if (focusGraphic != null)
					{
						focusGraphic.gameObject.SetActive(false);
					}
				}
			}
			SetText(_text);
		}

		/// <summary>
		/// Writes the stored _text. When no textField is assigned, the first Text in the children
		/// is looked up on every call.
		/// </summary>
		private void SetText(string value)
		{
			Text txtUI = textField;
			if (txtUI == null)
			{
				txtUI = GetComponentInChildren<Text>();
			}
			if (txtUI != null)
			{
				txtUI.text = _text;
			}
		}

	}
}
