/*
 * A popup frame with a title, an optional close button and one swappable content RectTransform.
 * Closing is delegated to the required ShowHideComponent: Close calls its Hide. The onStartHide
 * listener set in Init invokes onClose with the current detail value and then resets detail to -1.
 * SetContent places new content under _container and can resize the panel to fit it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENTANIX {
    //使用ShowHideComponent 装饰器完成 动态显示隐藏
    /// <summary>
    /// 弹出面板，最简单的弹出界面，关闭事件，滑入，滑出,使用 两个不同位置的 SwitchArea 来表示 显示和隐藏
    /// 切换使用动画完成，依赖属性状态(暂时) 显示和隐藏
    /// 给作为容器的 popUpPanel加载适配的图片,而不是简单的自动填充,所以不能使用AutoContentSizeFilte
    /// 如果自动填充，则会导致 popUpPanel部分空白
    /// </summary>
    [RequireComponent(typeof(ShowHideComponent))]
    public class PopUpPanel : BaseContainer
    {
        [SerializeField]
        protected Text titleText;
        [SerializeField]
        protected Button closeBtn;//关闭按钮

        /*
         * 使用 配置 或者脚本控制
         * 使用脚本控制 ！#编辑器赋值 #配制比较方便
         * 但是配置之后会脚本访问比较苦难
         * 折中使用使用UnityGameObject 编辑器配制 UnityCompoenet 组织脚本使用
         * #管理相关 #数据注入UI->业务脚本[通过接口/单一继承扩展/成员注入]
         * #依赖注入负责创建数据，然后统一管理，通过接口？
         */
        [SerializeField]
        protected RectTransform _container;//面板内容填充


        private string _title;
        private bool _isShowClose = false;
        private RectTransform _content;
        /// <summary>
        /// True only while the onStartHide listener is invoking onClose.
        /// </summary>
        private bool _isHideing;

        /// <summary>
        /// The integer handed to onClose listeners. Set it before Close to pass a value; it is
        /// reset to -1 after each hide starts, and the close button leaves it at -1.
        /// </summary>
        public int detail { get; set; }

        public ShowHideComponent showHideComponent { get; protected set; }

        public void CancelClose() {
            showHideComponent.CancelHide();
        }
        public void Close() {
            // Skipped while onClose is running, so a listener that calls Close does not start a
            // second hide.
            if (!_isHideing)
            showHideComponent.Hide();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // Reset on each enable so a reopened panel can be closed again.
            _isHideing = false;
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
                InvalidView();
            }
        }

        /// <summary>
        /// 是否显示关闭button
        /// </summary>
        public bool isShowClose
        {
            get
            {
                return _isShowClose;
            }
            set
            {
                _isShowClose = value;
                // Without a close button, only the flag changes.
                if (closeBtn != null)
                {
                    closeBtn.gameObject.SetActive(_isShowClose);
                }
            }
        }
        /// <summary>
        /// 弹出板只有一个content, destroyOldChild()会改变之前children数量
        /// 设置取代原来的 children[0] 的 Content
        /// 判断 _container 子孩子数量是否大于1
        /// 因为之前的布局可能会改变，比如字体不能全部显示，则导致之前的信息无法全部显示
        /// </summary>
        /// <param name="content"></param>
        public void SetContent(RectTransform content,bool isAutoSize = true,bool isDestoryOldContent = true) {

            if (_container == null)
            {
                return;
            }

            // The previous content is destroyed by default. When false is passed for content whose
            // lifetime the caller manages, it is only deactivated.
            if (_content != null)
            {
                if (isDestoryOldContent)
                {
                    //如果自己实例化的容器，业务自己管理声明周期
                   Destroy(_content.gameObject);
                }
                else
                {
                   _content.gameObject.SetActive(false);
                }
            }

            _content = null;
            _content = content;
            if (_content.parent != _container)
            {     
                RENTANIXTool.SetChildParent(_content.gameObject, _container,false);
            }
            // When auto-sizing, the panel is resized around the content. Otherwise the content
            // takes the container's sizeDelta and the panel keeps its size.
            if (isAutoSize) {
                //容器的偏差
                RectTransform rTransform = GetComponent<RectTransform>();
                // Panel size is the content size plus the container's insets. Content 300x200 with
                // offsetMin (20,20) and offsetMax (-20,-60) makes the panel 340x280.
                var width = _content.sizeDelta.x + _container.offsetMin.x - _container.offsetMax.x;
                var height = _content.sizeDelta.y + _container.offsetMin.y - _container.offsetMax.y;
                rTransform.sizeDelta = new Vector2(width, height);
            }
            else
                _content.sizeDelta = _container.sizeDelta;

            

        }

        public RectTransform GetContent() {
            return _content;
        }

        public override void Clear()
        {
            base.Clear();
            // Only the label is blanked; _title keeps its value, so the next UpdateView writes it
            // back.
            if (titleText != null)
            {
                titleText.text = "";
            }
        }

        protected override void Init()
        {
            base.Init();
            if (closeBtn != null)
            {
                //默认请况下，只需要在close按钮点击之后关闭，然后对话框有关闭之后的事件处理
                //而显示和隐藏的动画，则使用装饰器模式实现
                closeBtn.onClick.AddListener(CloseOnClick);
                // The flag starts from the button's active state in the scene.
                _isShowClose = closeBtn.gameObject.activeSelf;
            }
            if (titleText != null)
            {
                _title = titleText.text;
            }
  
            // Kept so that Close and CancelClose can reach the component.
            showHideComponent = RENTANIXTool.GetComponent<ShowHideComponent>(gameObject);
            //外界使用onClose事件
            showHideComponent.onStartHide.AddListener(() =>
            {
                //目前采用点击关闭按钮关闭和删除控制界面，返回关闭应该都是通过这里触发               
                if (!_isHideing) {
                    // Raised before onClose so nested Close calls from listeners are ignored, then
                    // cleared right after, ready for the next hide.
                    _isHideing = true;
                    onClose.Invoke(detail);
                }
                _isHideing = false;
                detail = -1;
            });

        }

        protected override void UpdateView()
        {
            base.UpdateView();
            if (titleText != null)
            {
                titleText.text = _title;
            }
        }
        //默认点击关闭，按钮滑出，调用业务自定义的关闭之后事件

        //业务需求和 动画之间分离  
        protected void CloseOnClick()
        {
            // Closing through the button always reports -1.
            detail = -1;
            Close();
        }


        /// <summary>
        /// Invoked with detail each time a hide starts, unless a previous onClose is still running.
        /// </summary>
        public UEvent<int> onClose = new UEvent<int>();
  


    }
}
