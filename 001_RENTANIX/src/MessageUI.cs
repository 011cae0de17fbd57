/*
 * A message box built on TextUI that shows one icon chosen by a type string and can close itself
 * after a delay. type and typeName both read and write the same _type string, and each real change
 * calls InvalidView. UpdateView then hides every child of iconContent and shows only the child
 * whose name equals _type. autoCloseTime passes its delay to a TimeOutCloseComponent on the same
 * object.
 */
using UnityEngine;
using System;
using UnityEngine.UI;


namespace RENTANIX
{
    /// <summary>
    /// 信息提示UI 拥有 自动关闭功能，文字显示
    /// (鼠标事件，动画，排序，特效等使用其他ADKBehaviour ADKUI 实现，)
    /// 和具体项目相关，需要开发时候重写
    /// </summary>
    public class MessageUI : TextUI
    {
        [SerializeField]
        protected GameObject iconContent;

        /// <summary>
        /// 根据 日常常用类型生成的 processUI 例如 NetLoad,Confirm,BlockingUI 类型
        /// </summary>
        private string _type;
        /// <summary>
        /// The getter parses _type with Enum.Parse, so it works only while _type holds a
        /// MessageType member name. A custom name set through typeName makes Enum.Parse throw, and
        /// an empty or null _type maps to MessageType.None.
        /// </summary>
        public MessageType type
        {
            get
            {
                if (!string.IsNullOrEmpty(_type))
                {
                    return (MessageType)Enum.Parse(typeof(MessageType), _type);
                }
                return MessageType.None;
            }
            set
            {
                if (_type == value.ToString())
                    return;

                _type = value.ToString();
                InvalidView();
            }
        }

        /// <summary>
        /// 关于类型的各种常用操作 如果type 不属于常用类型，可以 使用标签的方式，选择加载icon，
        /// 领取按钮 名字或者使用 外面的 引用控制icon显示
        /// </summary>
        public string typeName
        {
            get
            {
                return _type;
            }
            set
            {
                if (_type == value)
                    return;

                _type = value;
                InvalidView();
            }
        }

        private float _autoCloseTime = 0;

        /// <summary>
        /// Reparents the icon without keeping its world position, so it takes the container's
        /// layout. It becomes visible only if its name matches the current type.
        /// </summary>
        public void AddIcon(GameObject value) {
            if (iconContent != null && value != null)
            {
                value.transform.SetParent(iconContent.transform, false);
                InvalidView();
            }
        }
        /// <summary>
        /// 自动关闭
        /// </summary>
        public float autoCloseTime
        {
            set
            {
                _autoCloseTime = value;
                // A positive delay fetches the component through RENTANIXTool and sets its time.
                // Zero or less only zeroes a component that already exists and never adds one.
                if (_autoCloseTime > 0)
                {
                    RENTANIXTool.GetComponent<TimeOutCloseComponent>(gameObject).time = value;
                }
                else {
                    var comp = gameObject.GetComponent<TimeOutCloseComponent>();
                    if (comp != null) {
                        comp.time = 0;
                    }
                }

            }
            get {
                return _autoCloseTime;
            }
        }


        protected override void Init()
        {
            base.Init();
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            if (iconContent != null)
            {
                //先全部隐藏，再通过标签打开对应的图片
                for (var i = iconContent.transform.childCount - 1; i >= 0; i--) {
                    iconContent.transform.GetChild(i).gameObject.SetActive(false);
                }
                RectTransform typeImage = null;
                if (_type != null) {
                    // Transform.Find with a plain name searches direct children only. A matching
                    // child that is not a RectTransform yields null here.
                    typeImage = iconContent.transform.Find(_type) as RectTransform;
                }

                // With no match, iconContent itself is hidden so no empty icon area remains.
                if (typeImage != null)
                {
                    typeImage.gameObject.SetActive(true);
                    iconContent.SetActive(true);
                }
                else
                {
                    iconContent.SetActive(false);
                }
            }
        }
    }
}
