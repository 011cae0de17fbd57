/*
 * Shows a sprite as a tooltip beside a screen point on a camera-rendered canvas, pushed off the
 * pointer in a chosen direction. Init runs once from Awake. It caches the parent canvas's plane
 * distance and camera, plus this object's RectTransform and Image, then hides the object.
 * SetTooltip stores the sprite, pointer, anchor and offsets, then calls
 * UpdateScreenSpaceTransform. That method maps the screen point onto the canvas plane, shifts it
 * by half the image size plus the offset along the anchor's signs, and shows the object.
 * CreateImageTips builds one under a parent that must lie inside a Canvas.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

namespace FennoDor.UIBase
{
    [RequireComponent(typeof(Image))]
    public class ImageTips : MonoBehaviour
    {
        #region Private vars
        private Image _uiImage;
        private RectTransform _rectTransform;
        private float YShift;
        private float xShift;
        private float _distanceCanvasPlane;
        private Camera _guiCamera;
        private Vector2 _canvasLowerLeft;
        private Vector2 _canvasUpperRight;
        private Vector3 _mousePosition;
        private TipsAnchor _tipsAnchor;
        private bool _init = false;
        #endregion

        public void Awake()
        {
            Init();
        }

        /// <summary>
        /// Guarded by _init, so calls from both Awake and elsewhere run the setup only once; a
        /// Canvas must exist among the parents, because canvas is used without a null check.
        /// </summary>
        public void Init()
        {
            if (_init)
                return;
            _init = true;
            Canvas canvas = GetComponentInParent<Canvas>();
            _distanceCanvasPlane = canvas.planeDistance;
            var canvasRectTrans = canvas.GetComponent<RectTransform>();
            //  World space corners of the Canvas/Game view
            _canvasLowerLeft = -canvas.pixelRect.max * 0.5f;
            _canvasUpperRight = canvas.pixelRect.max * 0.5f;


            // UpdateScreenSpaceTransform dereferences this camera, so a canvas with no world
            // camera makes that method throw.
            _guiCamera = canvas.worldCamera;
            //  We cache the RectTransform for efficiency
            _rectTransform = GetComponent<RectTransform>();
            _uiImage = GetComponent<Image>();

            xShift = 64;
            YShift = 64;


            //  Init Panel Transform
            this.gameObject.SetActive(false);
        }
        /// <summary>
        /// 显示图片Tips
        /// </summary>
        public void SetTooltip(Sprite image, Vector3 pointerPos, TipsAnchor anchor = TipsAnchor.AutoAnchor, float offsetX = 64, float offsetY = 64)
        {
            _mousePosition = pointerPos;
            _uiImage.sprite = image;
            // SetNativeSize sizes the rect to the sprite, so the sizeDelta read in
            // UpdateScreenSpaceTransform holds the sprite's width and height.
            _uiImage.SetNativeSize();
            _tipsAnchor = anchor;
            xShift = offsetX;
            YShift = offsetY;

            UpdateScreenSpaceTransform();
        }

        public void HideTooltip()
        {
            this.gameObject.SetActive(false);
        }

        public void UpdateScreenSpaceTransform()
        {
            //  GUI CAMERA version - keeps the object on screen
            //  Create a new Vec3, using the Z of the canvas plane
            //  and the X / Y of the mouse's screen position
            Vector3 mousePosView = _guiCamera.ScreenToViewportPoint(_mousePosition);
            // The viewport point keeps the pointer's x and y but takes the canvas plane distance
            // as its depth, so ViewportToWorldPoint lands on the canvas plane.
            mousePosView.z = _distanceCanvasPlane;
            Vector3 converted = _guiCamera.ViewportToWorldPoint(mousePosView);

            //  Convert from camera local space to parent local space
            //  This is what will be assigned to the objects position
            Vector3 anchoredPos = _rectTransform.parent.InverseTransformPoint(converted);

            //  Calculate an amount to offset the sprite by, to keep it on screen
            float rectXExtent = _rectTransform.sizeDelta[0];
            float rectYExtent = _rectTransform.sizeDelta[1];
            // These stay at 1, 1 for any anchor without a case, such as AutoAnchor, which places
            // the tip up and to the right.
            float anchorX = 1f;
            float anchorY = 1f;

            switch (_tipsAnchor)
            {
                case TipsAnchor.UpperLeft:
                    // UpperLeft					
                    anchorX = -1;
                    anchorY = 1;
                    break;
                case TipsAnchor.UpperCenter:
                    // UpperCenter                  
                    anchorX = 0;
                    anchorY = 1;
                    break;
                case TipsAnchor.UpperRight:
                    // UpperRight                   
                    anchorX = 1;
                    anchorY = 1;
                    break;
                case TipsAnchor.MiddleLeft:
                    // MiddleLeft                   
                    anchorX = -1;
                    anchorY = 0;
                    break;
                case TipsAnchor.MiddleRight:
                    // MiddleRight                  
                    anchorX = 1;
                    anchorY = 0;
                    break;
                case TipsAnchor.LowerLeft:
                    // LowerLeft                    
                    anchorX = -1;
                    anchorY = -1;
                    break;
                case TipsAnchor.LowerCenter:
                    // LowerCenter                  
                    anchorX = 0;
                    anchorY = -1;
                    break;
                case TipsAnchor.LowerRight:
                    // LowerRight                   
                    anchorX = 1;
                    anchorY = -1;
                    break;
                case TipsAnchor.Center:
                    // Center                   
                    anchorX = 0;
                    anchorY = 0;
                    break;
                default:
                    break;
            }

            // Each axis moves by the anchor sign times half the size plus the offset. For
            // LowerLeft, a 100 by 40 sprite and offsets of 64, 64 give dx = -50 - 64 = -114 and dy
            // = -20 - 64 = -84. With a centred pivot, the tip's near edges then stay 64 units
            // clear of the pointer.
            float dx = anchorX * rectXExtent * 0.5f + anchorX * xShift;
            float dy = anchorY * rectYExtent * 0.5f + anchorY * YShift;
            Vector3 localPos = new Vector3(anchoredPos.x + dx, anchoredPos.y + dy, anchoredPos.z);
            this.transform.localPosition = localPos;
            this.gameObject.SetActive(true);
        }

        #region 静态
        /// <summary>
        /// Image is added first. Adding ImageTips then runs Awake, when the parent is active, which
        /// finds the canvas through the new parent and hides the object until SetTooltip shows it.
        /// </summary>
        public static ImageTips CreateImageTips(Transform parent)
        {
            var go = new GameObject();
            go.transform.SetParent(parent, false);
            go.transform.localPosition = Vector3.zero;

            var image = go.AddComponent<Image>();
            return go.AddComponent<ImageTips>();
        }


        #endregion
    }
}
