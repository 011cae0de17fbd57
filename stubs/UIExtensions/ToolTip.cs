// Stand-in for the Unity UI Extensions tooltip (UnityEngine.UI.Extensions.ToolTip and TipsAnchor) in the form
// ElteZo/UIOverlay, ToolTipsBehaviour, ITipsContent, CommonTipsContent and FennoDor/UIBase/ImageTips call it:
// SetTooltip writes the text into the tip's Text, places the tip beside the screen point on the side the anchor
// names and shows it (the callers' delay is always 0: shown at once); HideTooltip hides it and calls the onHide
// callback given to SetTooltip. An auto-closing tip hides itself after ShowTime seconds; DeltaTime is the time
// it has left.
using System;

namespace UnityEngine.UI.Extensions
{
	public enum TipsAnchor
	{
		UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight,
		LowerLeft, LowerCenter, LowerRight, Center, AutoAnchor
	}

	public class ToolTip : MonoBehaviour
	{
		public const float ShowTime = 2f;

		private bool _autoClose;
		private Action _onHide;

		public float DeltaTime { get; private set; }

		public void SetTooltip(string text, Vector3 pointerPos, TipsAnchor anchor = TipsAnchor.AutoAnchor, bool isFloat = false,
			float delay = 0, bool autoClose = false, float offsetX = 64, float offsetY = 64,
			bool refreshCanvasesBeforeGetSize = false, Action onHide = null)
		{
			Text label = GetComponentInChildren<Text>(true);
			if (label != null)
			{
				label.text = text;
			}
			_autoClose = autoClose;
			_onHide = onHide;
			DeltaTime = ShowTime;

			// Side of the point the tip goes to (-1, 0, 1 per axis); AutoAnchor: up and to the right.
			float ax = 1f, ay = 1f;
			switch (anchor)
			{
				case TipsAnchor.UpperLeft: ax = -1; ay = 1; break;
				case TipsAnchor.UpperCenter: ax = 0; ay = 1; break;
				case TipsAnchor.MiddleLeft: ax = -1; ay = 0; break;
				case TipsAnchor.MiddleCenter:
				case TipsAnchor.Center: ax = 0; ay = 0; break;
				case TipsAnchor.MiddleRight: ax = 1; ay = 0; break;
				case TipsAnchor.LowerLeft: ax = -1; ay = -1; break;
				case TipsAnchor.LowerCenter: ax = 0; ay = -1; break;
				case TipsAnchor.LowerRight: ax = 1; ay = -1; break;
			}
			RectTransform rt = transform as RectTransform;
			Vector2 size = rt != null ? rt.sizeDelta : Vector2.zero;
			// The point is in screen pixels; the tip's parent is taken as a screen-sized canvas centred on the screen.
			float x = pointerPos.x - Screen.width * 0.5f + ax * (size.x * 0.5f + offsetX);
			float y = pointerPos.y - Screen.height * 0.5f + ay * (size.y * 0.5f + offsetY);
			transform.localPosition = new Vector3(x, y, 0);
			gameObject.SetActive(true);
		}

		public void HideTooltip()
		{
			bool wasShown = gameObject.activeSelf;
			gameObject.SetActive(false);
			Action onHide = _onHide;
			_onHide = null;
			if (wasShown && onHide != null)
			{
				onHide();
			}
		}

		private void Update()
		{
			if (_autoClose)
			{
				DeltaTime -= Time.deltaTime;
				if (DeltaTime <= 0)
				{
					HideTooltip();
				}
			}
		}
	}
}
