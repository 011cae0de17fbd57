/*
 * Disables the Button component, but not its GameObject, for restTime seconds after each click,
 * then re-enables it by invoking RestComplete.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENTANIX
{
    /// <summary>
    /// 点击一次后禁用按钮一段时间  不会禁用GameObject
    /// </summary>
    [RequireComponent(typeof(Button))]
    public class ButtonRestComponent : MonoBehaviour
    {
        Button _btn;
        [SerializeField]
        private float _restTime = 1;
        /// <summary>
        /// 点击后禁用的时间， 单位： 秒
        /// </summary>
        public float restTime
        {
            get
            {
                return _restTime;
            }
            set
            {
                this._restTime = value;
            }
        }
        void Start()
        {
            _btn = this.GetComponent<Button>();
            _btn.onClick.AddListener(OnClick);
        }

        void OnClick()
        {
            _btn.enabled = false;
            // The delay is read at click time, so a restTime change applies from the next click.
            Invoke("RestComplete", _restTime);
        }
        void RestComplete()
        {
            _btn.enabled = true;
        }
    }
}
