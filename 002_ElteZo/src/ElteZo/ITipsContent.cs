/*
 * Tip content that supplies the text to display and its anchor.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

namespace ElteZo
{
    public interface ITipsContent
    {
        string TipsText { get; }
        TipsAnchor Anchor { get; }
    }
}
