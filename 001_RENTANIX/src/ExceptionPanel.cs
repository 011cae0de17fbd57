/*
 * Collects text lines in a scrollable panel and hides itself when its close button is pressed.
 */
using UnityEngine;
using UnityEngine.UI;
namespace RENTANIX {
	/// <summary>
	/// 异常报告类，通常出现未捕获异常时用
	/// </summary>
	public class ExceptionPanel : MonoBehaviour
	{

		[SerializeField]
		private Button _closeBtn;

		[SerializeField]
		private Text _textField;

		[SerializeField]
		private ScrollRect _scrollView;

		protected void Awake()
		{
			_closeBtn.onClick.AddListener(delegate {
				ShowHideTool.Hide(gameObject, true);
			});
		}

		public void AddText(string str)
		{
			if (_textField.text == "")
			{
				_textField.text = str;
			}
			else
			{
				_textField.text = _textField.text + "\n" + str;
			}
			// Restarting the 0.1 s delay means a burst of lines scrolls to the bottom only once.
			CancelInvoke("ScrollLate");
			Invoke("ScrollLate", 0.1f);
		}

		void ScrollLate()
		{
			_scrollView.verticalNormalizedPosition = 0;
		}
	}
}
