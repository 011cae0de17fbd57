/*
 * Fills a caller-supplied list of graphics device information, passed by ref.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ElteZo
{
    public interface IDevicesInfoProvider
    {
        void LoadStaticData(ref List<GraphicDeviceInfo> devicesLst);
    }
}
