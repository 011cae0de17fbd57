/*
 * Greys out a button's label while the Button is not interactable. Update compares interactable
 * with _oldValue, which starts true, and calls OnButtonStateChange when they differ. The first
 * such call finds the first child Text, inactive ones included. It records that Text's color and
 * the enabled states of its Outline and Shadow, and puts them back once the button is interactable
 * again. ButtonLabelUtil adds a SetLabel extension that writes a button's child Text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENTANIX
{
    public class ButtonLabel : MonoBehaviour
    {
        Button _button;
        bool _oldValue = true;
        private Color _textOldColor;
        private Text _label;
        private Outline _outline;
        private bool _outlineEnable;
        private Shadow _shadow;
        private bool _shadowEnable;
        void Start()
        {
            _button = gameObject.GetComponent<Button>();
        }

        void OnButtonStateChange()
        {
            // Recording the new state first means Update calls back again only on the next change.
            _oldValue = _button.interactable;
            if (_label == null)
            {
                _label = GetComponentInChildren<Text>(true);
                if (_label != null)
                {
                    _textOldColor = _label.color;
                    _outline = _label.GetComponent<Outline>();
                    if (_outline != null)
                    {
                        _outlineEnable = _outline.enabled;
                    }
                    _shadow = _label.GetComponent<Shadow>();
                    if (_shadow != null)
                    {
                        _shadowEnable = _shadow.enabled;
                    }
                }
            }
            if (_label != null)
            {
                if (_oldValue)
                {
                    _label.color = _textOldColor;
                    if (_outline != null)
                    {
                        _outline.enabled = _outlineEnable;
                    }
                    if (_shadow != null)
                    {
                        _shadow.enabled = _shadowEnable;
                    }
                }
                else
                {
                    // Disabled look: 0.64 in each colour channel at 0.6 alpha, with the outline
                    // and shadow turned off.
                    _label.color = new Color(0.64f, 0.64f, 0.64f, 0.6f);
                    if (_outline != null)
                    {
                        _outline.enabled = false;
                    }
                    if (_shadow != null)
                    {
                        _shadow.enabled = false;
                    }
                }
            }
        }

        void Update()
        {
            if (_button == null)
            {
                return;
            }
            if (_oldValue != _button.interactable)
            {
                OnButtonStateChange();
            }
        }
    }

    public static class ButtonLabelUtil
    {
        public static void SetLabel(this Button btn, string label)
        {
            var txt = btn.GetComponentInChildren<Text>(true);
            // A button with no Text beneath it leaves txt null, and this assignment throws.
            txt.text = label;
        }
    }
}
