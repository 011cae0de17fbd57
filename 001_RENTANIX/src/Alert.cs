/*
 * A pop-up alert that shows a message, an optional icon picked by type name, and one button per
 * entry of buttonLabels. Setters store values and call InvalidView, and UpdateView then shows the
 * matching icon child, reuses or clones ConfirmButton objects for each label, and hides the rest.
 * A button press puts its index in detail while Close runs. Setting autoCloseTime starts CountDown
 * once a second; it rewrites the auto-close button's label and presses that button when the time
 * is up.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace RENTANIX
{
	public class Alert : PopUpPanel
	{

		[SerializeField]
		private string _autoCloseText = "({0})";

		[SerializeField]
		protected ConfirmButton[] buttons;
		private List<ConfirmButton> _buttonUIs = new List<ConfirmButton>();
		[SerializeField]
		protected Text textField;
		[SerializeField]
		protected GameObject iconContent;

		private string _text;
		private string[] _buttonStrs;

		private string _type;


		private int _autoCloseTime = -1;
		private int _autoCloseButton = 0;
		private int _defalutButton = 0;

		public AlertType type
		{
			get
			{
				// Enum.Parse throws when _type, for example one set through typeName, is not a
				// member name of AlertType.
				if (!string.IsNullOrEmpty(_type))
				{
					return (AlertType)System.Enum.Parse(typeof(AlertType), _type);
				}
				return AlertType.None;
			}
			set
			{
				if (_type == value.ToString())
					return;
				_type = value.ToString();
				InvalidView();
			}
		}
		public string typeName
		{
			get
			{
				return _type;
			}
			set
			{
				if (_type == value)
					return;
				_type = value;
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
				InvalidView();
			}
		}

		public string autoCloseText
		{
			get
			{
				return _autoCloseText;
			}
			set
			{
				_autoCloseText = value;
			}
		}


		
		public int autoCloseTime {
			get{
				return _autoCloseTime;
			}

			set{
				// Each change restarts the countdown. A positive value runs CountDown at once and
				// then every second. Zero or a negative value is stored as -1, and the auto-close
				// label is redrawn without the suffix.
				if (_autoCloseTime == value)
					return;
				this._autoCloseTime = value;
				CancelInvoke("CountDown");
				if (_autoCloseTime > 0)
				{
					InvokeRepeating("CountDown", 0.0f, 1.0f);
				}
				else
				{
					_autoCloseTime = -1;
					SetButtonText(_autoCloseButton);
				}
			}
		}

		public int autoCloseButton
		{
			get
			{
				return _autoCloseButton;
			}
			set
			{
				if (_autoCloseButton == value)
					return;
				this._autoCloseButton = value;
				InvalidView();
			}
		}

		public int defalutButton
		{
			get
			{
				return _defalutButton;
			}
			set
			{
				if (_defalutButton == value)
					return;
				this._defalutButton = value;
				InvalidView();
			}
		}
		public string[] buttonLabels
		{
			get
			{
				return _buttonStrs;
			}
			set
			{
				_buttonStrs = value;
				InvalidView();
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

		public override void Clear()
		{
			base.Clear();
			if (textField != null)
			{
				textField.text = "";
			}
			this._autoCloseTime = -1;
			this._type = null;
			this._defalutButton = 0;
			this._autoCloseButton = 0;
			this._autoCloseText = "({0})";
			CancelInvoke("CountDown");
		}

		protected override void Init()
		{
			base.Init();
			if (textField != null)
				_text = textField.text;
			else
				_text = "";
			for (var i = 0; i < buttons.Length; ++i) {
				var btn = buttons [i];
				AddButtonOnClickListener (btn.button, i);
				btn.gameObject.SetActive (false);
			}
			_buttonUIs.AddRange (buttons);
		}

		internal static int alertCount = 0;

		protected override void OnEnable()
		{
			alertCount++;
			base.OnEnable();
		}

		protected override void OnDisable()
		{
			alertCount--;
			base.OnDisable();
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
				if (_type != null) {
					// The icon is the direct child of iconContent whose name equals the type
					// string. When no child matches, the whole icon area is hidden.
					iconCotainer = iconContent.transform.Find (_type) as RectTransform;
				}
				if (iconCotainer != null)
				{
					iconContent.SetActive (true);
					iconCotainer.gameObject.SetActive(true);
				}
				else
				{
					iconContent.SetActive(false);
				}
			}

			if (textField != null)
			{
				textField.text = _text;
			}
			// i2 ends as the number of labels shown, so the loop below hides pooled buttons from
			// that index on. With no labels, every button is hidden.
			int i2 = 0;
			if (this._buttonStrs != null && this._buttonStrs.Length > 0)
			{
				i2 = 0;
				for (; i2 < _buttonStrs.Length; ++i2)
				{
					ConfirmButton buttonUI = null;
					if (_buttonUIs != null && _buttonUIs.Count > i2)
					{
						buttonUI = _buttonUIs[i2];
					}
					else
					{
						// With more labels than pooled buttons, the last serialized button is
						// cloned under the same parent and wired to this label's index. For
						// example, 3 buttons and 4 labels give one clone; a later call with 2
						// labels hides the buttons at 2 and 3 but keeps them pooled.
						var firstBtn = buttons [buttons.Length - 1].gameObject;
						buttonUI = RENTANIXTool.CreateChild (firstBtn, firstBtn.transform.parent).GetComponent<ConfirmButton> ();
						AddButtonOnClickListener (buttonUI.button, i2);
						if (_buttonUIs != null)
						{
							_buttonUIs.Add(buttonUI);
						}
					}
					buttonUI.gameObject.SetActive(true);
					SetButtonText(i2);
				}
			}

			if (_buttonUIs != null)
			{
				for (int i3 = i2; i3 < _buttonUIs.Count; i3++)
				{
					_buttonUIs[i3].gameObject.SetActive(false);
				}
			}
		}

		private void SetButtonText(int i)
		{
			ConfirmButton buttonUI = null;
			if (_buttonUIs != null && _buttonUIs.Count > i)
			{
				buttonUI = _buttonUIs[i];
				buttonUI.isFocus = (i == _defalutButton);
				// Reads _buttonStrs[i], so i must fall within buttonLabels. Label "OK" with format
				// "({0})" and 5 seconds left gives "OK(5)".
				if (i == _autoCloseButton)
				{
					if (_autoCloseTime < 0)
					{
						buttonUI.text = _buttonStrs[i];
					}
					else
					{
						buttonUI.text = _buttonStrs[i] + string.Format(_autoCloseText, _autoCloseTime);
					}
				}
				else
				{
					buttonUI.text = _buttonStrs[i];
				}
			}
		}


		/// <summary>
		/// Shows the count first and then decrements it, so a start of 3 shows (3), (2), (1), (0)
		/// one second apart. On the next tick the count is -1, so the plain label comes back, the
		/// repeat is cancelled and the auto-close button is pressed.
		/// </summary>
		void CountDown()
		{
			SetButtonText(_autoCloseButton);
			if (_autoCloseTime < 0)
			{
				CancelInvoke("CountDown");
				ButtonOnClick(_autoCloseButton);
			}
			_autoCloseTime--;
		}

		private void AddButtonOnClickListener(Button btn, int index)
		{
			// Removing the old listeners first keeps a re-wired button from calling ButtonOnClick
			// twice per click.
			btn.onClick.RemoveAllListeners();
			btn.onClick.AddListener(delegate {
				ButtonOnClick(index);
			});
		}

		private void ButtonOnClick(int index = -1)
		{
			// detail holds the pressed index only while Close runs, then goes back to -1. The
			// default -1 means no button.
			this.detail = index;
			Close();
			this.detail = -1;
		}
	}
}
