/*
 * A number input made of a text field and up and down buttons, keeping a float value inside
 * [minimum, maximum]. Typing, clicks, repeated long presses and bound changes all go through the
 * value setter or the bound setters. These clamp the value, rewrite the field text and invoke
 * onValueChanged only when the stored number really changed. UpdateText writes back into the
 * InputField, which raises OnValueChanged again; that round trip ends because the parsed number
 * then equals the stored one.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RENTANIX
{
    //封装数值增加UI组合
    public class NumericStepper : GBehaviour
    {
        //输入框
        [SerializeField]
        private InputField _inputText;
        //升高按钮
        [SerializeField]
        private Button _upBtn;
        //降低按钮
        [SerializeField]
        private Button _downBtn;

        //步长
        [SerializeField]
        private float _stepSize = 1;
        //最大值
        [SerializeField]
        private float _maximum = 100;
        //最小值
        [SerializeField]
        private float _minimum;
        //当前值
        [SerializeField]
        private float _value;

        //事件
        public UEvent<float> onValueChanged = new UEvent<float>();

        /// <summary>
        /// Changing the step does not touch the current value.
        /// </summary>
        public float stepSize
        {
            get
            {
                return _stepSize;
            }
            set
            {
                if (_stepSize == value) {
                    return;
                }
                _stepSize = value;
            }
        }

        public float maximum
        {
            get
            {
                return _maximum;
            }
            set
            {
                if (_maximum == value) {
                    return;
                }
                _maximum = value;
                // Lowering the maximum below the current value clamps it and notifies at once:
                // with value 80, setting maximum to 50 stores 50 and fires the event.
                if (_value > _maximum)
                {
                    _value = _maximum;
                    UpdateText();
                    onValueChanged.Invoke(_value);
                }
            }
        }
        public float minimum
        {
            get
            {
                return _minimum;
            }
            set
            {
                if (_minimum == value) {
                    return;
                }
                _minimum = value;
                if (_value < _minimum)
                {
                    _value = _minimum;
                    UpdateText();
                    onValueChanged.Invoke(_value);
                }

            }
        }

        public float value
        {
            get
            {
                return _value;
            }
            set
            {
                if (_value == value) {
                    return;
                }
                //超出最大最下值之外就不执行 即使赋值相同也不执行
                if (value > _maximum && _value == _maximum)
                {
                    return;
                }
                if (value < _minimum && _value == _minimum)
                {
                    return;
                }
                var oldValue = _value;
                _value = value;
                // UpdateValue clamps and refreshes the text: value 98 plus step 5 is 103, stored
                // as 100, and the event below reports 100.
                UpdateValue();
                //操作不越界，如果操作之后正好越界了则触发界面更新，和值更改
                if (_value != oldValue)
                {
                    onValueChanged.Invoke(_value);
                }
            }
        }


        protected override void Init()
        {
            base.Init();

            if (_inputText != null) {
                //只允许输入合法的 加减值
                _inputText.contentType = InputField.ContentType.DecimalNumber;
                _inputText.lineType = InputField.LineType.SingleLine;
                // Typed text goes through OnValueChanged and the value setter, so it is clamped
                // the same way as button steps.
                _inputText.onValueChanged.AddListener(OnValueChanged);
            }

            if (_upBtn != null) {
                //上增加事件
                LongPressComponent upComp = RENTANIXTool.GetComponent<LongPressComponent>(_upBtn.gameObject);
                upComp.onClick.AddListener(onUpBtnClick);
                upComp.onLongPress.AddListener(onUpBtnLongPress);
                // Repeat long press lets holding a button step again and again. The click and
                // long-press handlers each add or subtract exactly one step.
                upComp.isRepeatLongPress = true;
            }
            if (_downBtn != null)
            {
                //增加事件
                LongPressComponent upComp = RENTANIXTool.GetComponent<LongPressComponent>(_downBtn.gameObject);
                upComp.onClick.AddListener(onDownBtnClick);
                upComp.onLongPress.AddListener(onDownBtnLongPress);
                upComp.isRepeatLongPress = true;
            }
            // Shows the serialized starting value in the field.
            UpdateText();
        }

        private void UpdateValue() {

            if (_value > _maximum)
            {
                _value = _maximum;
            }
            else if (_value < _minimum)
            {
                _value = _minimum;
            }
            UpdateText();

        }

        private void UpdateText() {

            if (_inputText != null)
            {
                _inputText.text = value.ToString();
            }
        }


        private void OnValueChanged(string value)
        {
            float parsed;
            // Partial input such as "-" or an empty field fails to parse and is ignored, leaving
            // both the value and the text alone.
            if (!float.TryParse(value, out parsed))
            {
                return;
            }
            this.value = parsed;
            // The field is rewritten whenever the setter clamped or refused the number. Example:
            // with value already 100 and maximum 100, typing 150 returns early, _value stays 100,
            // and the text becomes "100".
            if (_value != parsed)
            {
                UpdateText();
            }
        }



        private void onUpBtnClick()
        {
            value += _stepSize;
        }
        private void onUpBtnLongPress()
        {
            value += _stepSize;
        }
        private void onDownBtnClick()
        {
            value -= _stepSize;

        }
        private void onDownBtnLongPress()
        {
            value -= _stepSize;
        }
    }
}
