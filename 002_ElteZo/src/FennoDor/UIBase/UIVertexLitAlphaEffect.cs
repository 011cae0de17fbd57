/*
 * Raises the alpha of the Image material's _Color linearly from zero toward mainColorTo/255 over
 * time seconds, starting again from zero each time the object is enabled.
 */
using UnityEngine;
using FramePlugins;
using ObneBex;
using UnityEngine.UI;

namespace FennoDor.UIBase
{
    public class UIVertexLitAlphaEffect : MonoBehaviour
    {
        Material material;
        Color _color;
        public int mainColorTo;
        float colorNormalization;
        float startTime;

        public float time = 0.5f;

        void OnEnable()
        {
            startTime = 0;
            material = GetComponent<Image>().material;
            _color = material.GetColor("_Color");
            colorNormalization = mainColorTo / 255f;
        }

        void Start()
        {

        }
        void LateUpdate()
        {
            if (material != null)
            {
                startTime += Time.deltaTime;
                // With mainColorTo 128 and time 0.5 the cap is about 0.502. After 0.25 seconds the
                // alpha is about 0.251, and from 0.5 seconds on it holds at the cap.
                _color.a = (startTime / time) * (colorNormalization);
                if (_color.a > colorNormalization)
                {
                    _color.a = colorNormalization;
                }
                material.SetColor("_Color", _color);
            }
        }
        void Destroy()
        {
        }
    }
}
