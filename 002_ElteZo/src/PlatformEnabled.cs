using UnityEngine;
/// <summary>
/// 控制物体在具体某个平台显示出来
/// </summary>
public class PlatformEnabled : MonoBehaviour {
	/// <summary>
	/// 在Editor状态下是否显示
	/// </summary>
	public bool enabledOnEditor;

	/// <summary>
	/// 在IOS状态下是否显示
	/// </summary>
	public bool enabledOnIOS;

	/// <summary>
	/// 在Android状态下是否显示
	/// </summary>
	public bool enabledOnAndroid;

    public GameObject target;

    public GameObject targetCanvas;



    void Start ()
	{
        // Only the Android flag is applied here, and targetCanvas must be set whenever target is.
        if (target != null)
        {
            target.SetActive(enabledOnAndroid);
            targetCanvas.SetActive(enabledOnAndroid);
        }
    }
}
