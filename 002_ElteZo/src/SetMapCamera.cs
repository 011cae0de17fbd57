/*
 * After the first frame ends, switches the canvas two levels above this object to world space and
 * tilts that canvas's worldCamera to -20 degrees about x.
 */
using UnityEngine;
using System.Collections;
using ElteZo;

public class SetMapCamera : MonoBehaviour
{
    Transform _uiList;
    Camera _camera;
    Canvas canvas;
    BaseStage _baseStage;
    void Start()
    {
        StartCoroutine(WaitSetPos());
    }

    IEnumerator WaitSetPos()
    {

        yield return new WaitForEndOfFrame();
        _uiList = this.transform.parent.parent;
        canvas = _uiList.GetComponent<Canvas>();
        canvas.renderMode = RenderMode.WorldSpace;
        _camera = canvas.worldCamera;
        _camera.transform.localEulerAngles = new Vector3(-20, 0, 0);
    }
    void Update()
    {

    }
}
