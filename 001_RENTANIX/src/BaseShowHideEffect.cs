/*
 * Shows this component automatically whenever it becomes active, if _isShowWhenEnabled is set:
 * Start handles the first activation and OnEnable handles later re-enables.
 */
using UnityEngine;

namespace RENTANIX
{
    public class BaseShowHideEffect : ShowHideComponent
    {
        [SerializeField, Tooltip("OnEnable时自动调用Show")]
        protected bool _isShowWhenEnabled = true;

        public bool isShowWhenEnabled
        {
            get => _isShowWhenEnabled;
            set => _isShowWhenEnabled = value;
        }

        private bool _isStarted;

        protected override void Start()
        {
            _isStarted = true;
            if (_isShowWhenEnabled && _isShow == (int)ShowState.Hide)
            {
                Show();
            }
        }

        protected virtual void OnEnable()
        {
            // Unity calls OnEnable before Start, so the _isStarted check stops a second Show on
            // the first activation.
            if (_isShowWhenEnabled && _isStarted && _isShow != (int)ShowState.Show)
            {
                Show();
            }
        }
    }
}
