/*
 * At Start, scales the whole transform uniformly when the screen is narrower than the parent
 * CanvasScaler's reference aspect. The factor works out to the shortfall ratio itself: a 1920x1080
 * reference at 4:3 gives 1.333, so localScale is multiplied by 1.333.
 */
namespace FramePlugins
{
using UnityEngine;
using UnityEngine.UI;


public class UIZoomScaler : MonoBehaviour {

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
			transform.localScale = transform.localScale * (1.0f + (ratio - 1.0f) * 1.0f);
		}
	}
}
}
