/*
 * Draws a red box in the top-left corner showing the frame rate and ObjectCounter's total. Update
 * counts frames and, once more than PIECE_TIME seconds of real time have passed, divides frames by
 * that time and resets. For example, 31 frames over 0.52 s round to 60.
 */
using UnityEngine;

namespace ElteZo
{
    public class FpsTips : MonoBehaviour
    {
        float PIECE_TIME = 0.5f;
        private string label = "";
        private Rect rect = new Rect(1f, 1f, 140f, 24f);
        // Use this for initialization
        void Start()
        {
				
        }

        void OnGUI()
        {
            GUI.depth = 2;

            GUI.color = Color.red;
            GUI.skin.box.alignment = TextAnchor.MiddleLeft;
            GUI.skin.box.fontSize = 16;
            GUI.Box(rect, label);
        }

        float lastInterval;
        int frames;
        // Update is called once per frame
        void Update()
        {
            ++frames;
            float timeNow = Time.realtimeSinceStartup;
            // realtimeSinceStartup keeps advancing while timeScale is 0, so the label still
            // refreshes during a pause.
            float piece = timeNow - lastInterval;
            {
                if (piece > PIECE_TIME)
                {
                    int fps = Mathf.RoundToInt((float)frames / piece);
                    frames = 0;
                    lastInterval = timeNow;
                    int count = ObjectCounter.GetObjectCount(); 
                    if (Time.timeScale == 0)
                    {
                        // While paused, only the object count is shown.
                        label = "Pause CT:" + count;
                    }
                    else
                    {
                        label = "FPS:" + fps + " CT:" + count;
                    }

                }
            }
        }
    }
}
