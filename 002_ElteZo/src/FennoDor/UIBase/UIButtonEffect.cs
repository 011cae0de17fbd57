/*
 * While Active is true, swaps a sibling Button's normal and pressed sprites for ImgNormal and
 * ImgPressed and shows EffectGameObj. Setting it false puts the recorded sprites back and hides
 * the effect. The Button is looked up in Awake, so setting Active before Awake only toggles the
 * effect object.
 */
using UnityEngine;
using UnityEngine.UI;

namespace FennoDor.UIBase
{
    public class UIButtonEffect : MonoBehaviour, IUIStateEffect
    {
        #region Property

        private Sprite _rawImgNormal;
        private Sprite _rawImgPressed;
        private SpriteState _rawState;
        private Button _button;

        public GameObject EffectGameObj;

        public Sprite ImgNormal;
        public Sprite ImgPressed;

        private bool _active = false;

        public bool Active
        {
            get { return _active; }
            set
            {
                bool wasActive = _active;
                _active = value;
                if (_active)
                {
                    // Setting true again keeps the sprites recorded on the first call as originals,
                    // so a later restore returns to the first look.
                    OnValide(!wasActive);
                }
                else
                {
                    OnInValide();
                }
            }
        }
        #endregion
        protected void Awake()
        {
            // This may be null when no Button is attached; both handlers then skip the sprite work
            // and only toggle EffectGameObj.
            _button = GetComponent<Button>();
        }
        /// <summary>
        /// Copies the current sprites before overwriting when saveRaw is set (not yet active); only
        /// pressedSprite changes, the other states keep their values.
        /// </summary>
        private void OnValide(bool saveRaw)
        {
            if (_button != null)
            {
                if (saveRaw)
                {
                    _rawImgNormal = _button.image.sprite;
                    _rawImgPressed = _button.spriteState.pressedSprite;
                    _rawState = _button.spriteState;
                }
                _button.image.sprite = ImgNormal;
                _button.spriteState = new SpriteState
                {
                    disabledSprite = _button.spriteState.disabledSprite,
                    highlightedSprite = _button.spriteState.highlightedSprite,
                    pressedSprite = ImgPressed,
                };
            }

            if (EffectGameObj != null)
                EffectGameObj.SetActive(true);
        }

        /// <summary>
        /// Restores only what was recorded. With no earlier activation the raw fields are empty and
        /// the button keeps its current sprites. The whole saved SpriteState comes back only when
        /// its pressed sprite was set.
        /// </summary>
        private void OnInValide()
        {
            if (_button != null)
            {
                if (_rawImgNormal != null)
                {
                    _button.image.sprite = _rawImgNormal;
                }

                if (_rawState.pressedSprite != null)
                {
                    _button.spriteState = _rawState;
                }
            }

            if (EffectGameObj != null)
            {
                EffectGameObj.SetActive(false);
            }
        }
    }
}
