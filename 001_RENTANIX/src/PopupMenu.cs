/*
 * A GroupList subclass whose Init only runs the base initialization and adds nothing.
 */
using UnityEngine;

namespace RENTANIX
{
    //继承菜单组列表 绑定某按钮 覆盖某范围范围，弹出列表，支持菜单层级显示

    public class PopupMenu : GroupList
    {
       
        protected override void Init()
        {
            base.Init();
            }

    }
}
