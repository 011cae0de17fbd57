/*
 * Shows queued tips one at a time in a Text field and scrolls multi-line tips upward one line at a
 * time. AddTips enqueues a message, activates the object and starts the SetTips coroutine when it
 * is not already running. The coroutine drains the queue and then hides the object. Close clears
 * the queue, stops the coroutine and hides the object at once.
 */
using DG.Tweening;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace RENTANIX
{
    public class TopTipsUI : MonoBehaviour
    {
        /// <summary>
		/// 信息文本
		/// </summary>
		[SerializeField] private Text _textField;
        /// <summary>
        /// 展示时间
        /// </summary>
        [SerializeField] private float _showTime = 2;
        private Queue<string> _queue = new Queue<string>();
        private float _lineHeight;
        private RectTransform _textTf;
        
        
        /// <summary>
        /// True while SetTips runs; OnEnable resets it because deactivating the object stops its
        /// coroutines.
        /// </summary>
        private bool _isShowed;
        public void AddTips(string msg )
        {
            _queue.Enqueue(msg);
            if(!gameObject.activeSelf)
            {
                gameObject.SetActive(true);
            }

            if(!_isShowed)
            {
                StartTips();
            }
        }

        public void Clear()
        {
            _queue.Clear();
        }


        public void Close()
        {
            _queue.Clear();
            StopAllCoroutines();
            _isShowed = false;
            ShowHideTool.Hide(gameObject,true);
        }

        private void OnEnable()
        {
            _isShowed = false;
        }
        private void StartTips()
        {
            StopAllCoroutines();
            StartCoroutine(SetTips());
        }

        IEnumerator SetTips()
        {
            _isShowed = true;
            while (_queue.Count > 0)
            {
                var msg = _queue.Dequeue();
                // Line height is measured once, on the first tip, from a one-line sample text
                // scaled by lineSpacing.
                if (_textTf == null)
                {
                    _textTf = _textField.GetComponent<RectTransform>();
                    //获取行高
                    _textField.text = "测试行高";
                    _lineHeight = _textField.preferredHeight * _textField.lineSpacing;
                }
                _textField.text = msg;
                // Each tip starts at position zero so scrolling from the previous tip does not
                // carry over.
                _textTf.localPosition = Vector3.zero;
                ShowHideTool.Show(gameObject,true);

                _textTf.sizeDelta = new Vector2(_textTf.sizeDelta.x, _textField.preferredHeight);
                // Estimated line count, e.g. preferredHeight 90 with _lineHeight 30 gives 3.
                var lineCount = Mathf.RoundToInt(_textField.preferredHeight / _lineHeight);
                yield return new WaitForSeconds(this._showTime);
                // Each extra line moves the text up by one line over 0.2 s and then waits
                // _showTime + 0.2 s, so a three-line tip takes two such steps after the first
                // wait.
                for (int i = 0; i < lineCount - 1; i++)
                {
                    _textTf.DOLocalMoveY(_lineHeight * (i + 1), 0.2f);
                    yield return new WaitForSeconds(this._showTime + 0.2f);
                }
            }
            _isShowed = false;
            ShowHideTool.Hide(gameObject,true);
        }
    }
}
