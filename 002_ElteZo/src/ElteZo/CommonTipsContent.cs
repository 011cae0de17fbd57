/*
 * Unity component that holds a tips string and a TipsAnchor in public serialized fields and
 * exposes both through the ITipsContent properties, which read and write those fields directly.
 */
using UnityEngine;
using UnityEngine.UI.Extensions;

namespace ElteZo
{
public class CommonTipsContent : MonoBehaviour, ITipsContent
{
    public string TipsContent = "";
    public string TipsText  // 接口方法，用于获取或设置Tips文本
    {
        get
        {
            return this.TipsContent;
        }
        set
        {
            this.TipsContent = value;
        }
    }

    public TipsAnchor tipsAnchor;

    public TipsAnchor Anchor  // 接口方法，用于获取Tips锚点
    {
        get
        {
            return this.tipsAnchor;
        }
        set
        {
            this.tipsAnchor = value;
        }
    }
}
}
