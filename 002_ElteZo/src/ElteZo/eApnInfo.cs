/*
 * Internal selector between the APN_ID and APN_NAME entries.
 */
using UnityEngine;
using LitJson;
using ElteZo;

namespace ElteZo
{
    internal enum eApnInfo
    {
        APN_ID,
        APN_NAME
    }
}
