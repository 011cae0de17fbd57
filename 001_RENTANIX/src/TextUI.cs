using UnityEngine;
using UnityEngine.UI;

namespace RENTANIX
{
	/// <summary>
	/// 带一个文本的界面基类
	/// </summary>
	public class TextUI : GBehaviour
	{
		[SerializeField]
		protected Text textField;

		private string _text;

		/// <summary>
		/// 文本，下一次刷新时写入textField
		/// </summary>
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

		protected override void Init()
		{
			base.Init();
			// Starts from the text already in the field, unless text was set before Init ran.
			if (textField != null && _text == null)
			{
				_text = textField.text;
			}
		}

		protected override void UpdateView()
		{
			base.UpdateView();
			if (textField != null)
			{
				textField.text = _text;
			}
		}
	}
}
