/*
 * Horizontal text alignment: left, center or right.
 */
namespace ObneBex
{
    public enum CCTextAlignment
    {
        Left,
        Center,
        Right
    }
}
