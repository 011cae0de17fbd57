/*
 * At Start, widens this RectTransform when the screen is narrower than the parent CanvasScaler's
 * reference aspect, by the width shortfall ratio. For example, a 1920x1080 reference on a 4:3
 * screen gives newWidth 1440, so the width is multiplied by 1.333.
 */
namespace FramePlugins
{
using UnityEngine;
using UnityEngine.UI;
public class UIBackgroundScaler : MonoBehaviour {

	private float _aspect = 1.0f;

	// Use this for initialization
	void Start () {
		_aspect = (float)Screen.width / Screen.height;
		
		CanvasScaler parent = GetComponentInParent<CanvasScaler>();
		RectTransform rt = GetComponent<RectTransform>();

		float targetAspect = parent.referenceResolution.x / parent.referenceResolution.y;
		
		float newWidth = _aspect * parent.referenceResolution.y;

		if(newWidth < parent.referenceResolution.x)
		{
			float ratio = parent.referenceResolution.x / newWidth;
			rt.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, ratio * rt.rect.width);
		}
	}
}
}
