/*
 * A marker attribute with no members or data.
 */
using System;

namespace FramePlugins
{
    public class ObjectRegistAttribute:Attribute
    {
    }
}
