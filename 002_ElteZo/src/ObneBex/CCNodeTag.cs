/*
 * Internal node tag values, holding only Invalid, which equals -1.
 */
namespace ObneBex
{
    internal enum CCNodeTag
    {
        Invalid = -1,
    }
}
