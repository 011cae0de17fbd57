/*
 * Vertical text alignment: top, center or bottom.
 */
namespace ObneBex
{
    public enum CCVerticalTextAlignment
    {
        Top,
        Center,
        Bottom
    }
}
