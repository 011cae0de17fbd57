using UnityEngine.UI;

namespace ElteZo.Item
{
    /// <summary>
    /// A Text of the item toolkit (bound to Lua as ElteZo.Item.ImageText); scripts use it as Text.
    /// </summary>
    public class ImageText : Text
    {
    }
}
