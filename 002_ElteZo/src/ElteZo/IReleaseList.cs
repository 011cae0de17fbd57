/*
 * Exposes a settable list of reference-counted objects that are meant for automatic release.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ElteZo
{
    public interface IReleaseList
    {
        List<IRefCounter> AutoReleaseList { get; set; }
    }
}
