/*
 * Unity component exposing an inspector-set integer config ID, 10 by default, through GetCfgID.
 */
using UnityEngine;
namespace Assets.Client.ElteZo.YMComponents.UIExtension
{
    public class FunctionUnLockCell : MonoBehaviour
    {
        [SerializeField]
        public int cfgID = 10;
        public int GetCfgID()
        {
            return cfgID;
        }
    }
}
