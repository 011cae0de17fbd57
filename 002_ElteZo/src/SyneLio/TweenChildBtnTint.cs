/*
 * Tints the Image components on this object's direct children as the pointer interacts with it.
 * Start gathers those images once into a list, and each pointer handler then sets all of them to
 * the press, highlight or normal color through changeImgColor. A handler calls Start itself when
 * it has not run yet, so an event that arrives first still has images to tint. Only an enabled
 * component changes colors.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace SyneLio
{
    [AddComponentMenu("UI/TkTweening/Interaction/ChildBtn Tint")]
    public class TweenChildBtnTint : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler
    {
        public Transform target;
        public Color noramlColor=new Color(1,1,1,1);
        public Color highLightColor = new Color(0.9607843f,0.9607843f,0.9607843f,1);
        public Color pressColor=new Color(0.78431374f,0.78431374f,0.78431374f,1);

        /// <summary>
        /// Guards the one-time collection: without it, a second Start call would add each image to
        /// the list again.
        /// </summary>
        private bool _Started = false;
        private bool hovered = false;
        private List<Image> listImg=new List<Image>();
        void Start()
        {
            if (!_Started)
            {
                _Started = true;
                if (target == null) target = transform;
                // Only direct children are scanned, and only once, so images on grandchildren or
                // on children added later are never tinted.
                int childCount = gameObject.GetComponent<RectTransform>().childCount;
                for (int i = 0; i < childCount; i++)
                {
                    Image img=gameObject.GetComponent<RectTransform>().GetChild(i).
                        GetComponent<Image>();
                    if (img != null)
                    {
                        listImg.Add(img);
                    }
                }
            }
        }
        void OnDisable() { }
        void changeImgColor(Color c)
        {
            for (int i = 0; i < listImg.Count; i++)
            {
                listImg[i].color = c;
            }
        }

        void IPointerDownHandler.OnPointerDown(PointerEventData eventData)
        {
            if (enabled)
            {
                if (!_Started) Start();
                changeImgColor(pressColor);
            }
        }

        void IPointerUpHandler.OnPointerUp(PointerEventData eventData)
        {
            if (enabled)
            {
                if (!_Started) Start();
                // Releasing restores the normal color even while the pointer still hovers, so the
                // highlight returns only on the next enter.
                changeImgColor(noramlColor);
            }
        }

        // This function is called when the mouse hovers over the element
        void IPointerEnterHandler.OnPointerEnter(PointerEventData eventData)
        {
            hovered = true;

            if (enabled)
            {
                if (!_Started) Start();
                changeImgColor(highLightColor);
            }
        }

        // This function is called when the mouse stops hovering over the element
        void IPointerExitHandler.OnPointerExit(PointerEventData eventData)
        {
            hovered = false;

            if (enabled)
            {
                if (!_Started) Start();
                changeImgColor(noramlColor);
            }
        }
    }

}
