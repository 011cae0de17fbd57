/*
 * A drawer marker with no data whose defaultOrder is 16, far below the 1010 to 1015 range of the
 * Begin attributes.
 */
using System;
using UnityEngine;

namespace RENTANIX
{
    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false,
        Inherited = false)]
    public class LineAttribute : BaseDrawerAttribute
    {
        public LineAttribute()
        {
            defaultOrder = 16;
        }
    }
}
