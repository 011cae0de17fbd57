/*
 * Extends TextUI with an optional title line. Init seeds the title from titleText, and setting the
 * title marks the view invalid through InvalidView. UpdateView writes the title into titleText and
 * hides that Text when the title is null or empty. Refresh also refreshes a BaseLayout on the same
 * object when one exists.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENTANIX
{

    /// <summary>
    /// 自动管理和事件ugui
    /// </summary>
    public class ToolTipsUI : TextUI
    {
        [SerializeField] protected Text titleText = null;
        private string _title;
        public GameObject target { get; set;}
        public override void Refresh()
        {
            base.Refresh();
            var resize = GetComponent<BaseLayout>();
            if (resize != null)
            {
                resize.Refresh();
            }
        }

        public string title
        {
            get { return _title; }
            set
            {
                // An unchanged title skips invalidation.
                if (_title == value)
                {
                    return;
                }
                _title = value;
                InvalidView();
            }
        }

        protected override void Init()
        {
            base.Init();
            if (titleText != null)
            {
                _title = titleText.text;
            }
            else
            {
                // With no titleText an empty title is stored, and UpdateView then has no Text to
                // write to.
                _title = "";
            }
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            if (titleText != null)
            {
                var hasTitle = !string.IsNullOrEmpty(_title);
                if (hasTitle)
                {
                    titleText.text =_title;
                }
                titleText.gameObject.SetActive(hasTitle);
            }
        }
    }
}
