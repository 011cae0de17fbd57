using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace FramePlugins
{

    public class ClickAudioPlay : MonoBehaviour, IPointerClickHandler
    {
        public string eventName;
        /// <summary>
        /// Empty: clicking plays nothing, and eventName is unused here.
        /// </summary>
        void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
        {
        }
        // Use this for initialization
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
