/*
 * On screens wider than about 2.01:1, moves a RectTransform anchored to the left or right edge 44
 * units inward, away from that edge; stretched or centre-anchored elements keep their position.
 */
using UnityEngine;
using UnityEngine.UI;


namespace RENTANIX {
	/// <summary>
	/// 全面屏横向偏移适配器,44像素
	/// </summary>
	public class LayoutOffsetAdapter : MonoBehaviour
	{

		private Vector2 _pos;

		protected void Start () {		
			RectTransform parent = transform as RectTransform;
			if (parent != null) {
				float aspect = (float)(Screen.width) / (float)(Screen.height);
				// For example, 2340x1080 gives about 2.17 and is adjusted, while 1920x1080 gives
				// about 1.78 and is left unchanged.
				if (aspect > 2.01f) {
					if (parent.anchorMin.x==1 && parent.anchorMax.x==1 || parent.anchorMin.x==0 && parent.anchorMax.x==0) {
						_pos = parent.anchoredPosition;
					}
					UpateLayout();
				}
			}
		}

		protected void UpateLayout() {
			RectTransform parent = transform as RectTransform;
			if (parent.anchorMin.x==1 && parent.anchorMax.x==1) {
				parent.anchoredPosition = new Vector2(_pos.x-44, parent.anchoredPosition.y);

			} else if (parent.anchorMin.x==0 && parent.anchorMax.x==0) {
				parent.anchoredPosition = new Vector2(_pos.x+44, parent.anchoredPosition.y);
			}
		}
	}
}
