/*
 * Measures frames per second over windows of f_UpdateInterval real seconds in Update and, when
 * b_showIt is set, draws it with Application.targetFrameRate as red text in OnGUI.
 */
using UnityEngine;

public class ShowFPS : MonoBehaviour
{
    public float f_UpdateInterval = 0.5f;
    private float f_LastInterval;
    private int i_Frames = 0;
    private float f_Fps;
    public bool b_showIt;

    void Start()
    {
        f_LastInterval = Time.realtimeSinceStartup;
        i_Frames = 0;
    }

    void OnGUI()
    {
        if (!b_showIt) return;
        GUIStyle bb = new GUIStyle();
        bb.normal.background = null;
        bb.normal.textColor = new Color(1f, 0f, 0f);
        bb.fontSize = 24;
        GUI.Label(new Rect(0, 10, 200, 200), "FPS:" + f_Fps.ToString("f1") + ",Max:" + Application.targetFrameRate, bb);
    }

    void Update()
    {
        ++i_Frames;
        if (Time.realtimeSinceStartup > f_LastInterval + f_UpdateInterval)
        {
            // Example: 30 frames in 0.51 s gives about 58.8; realtimeSinceStartup ignores
            // timeScale.
            f_Fps = i_Frames / (Time.realtimeSinceStartup - f_LastInterval);
            i_Frames = 0;
            f_LastInterval = Time.realtimeSinceStartup;
        }
    }
}
