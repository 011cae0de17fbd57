/*
 * Unity component that stores an integer instance ID and a panel flag on a GameObject; SetValue
 * writes both at once, and the two properties read and write those same public fields.
 */
using UnityEngine;

namespace Assets.Client.ElteZo.YMComponents.UIExtension
{
    public class ButtonID : MonoBehaviour
    {
        public int InstanceID;
        public bool isPanelSelf;

        public void SetValue(int _instance,bool _isPanelSelf)
        {
            InstanceID = _instance;
            isPanelSelf = _isPanelSelf;
        }

        public bool mIsPanel
        {
            get { return isPanelSelf; }
            set { isPanelSelf = value; }
        }

        public int mInstanceId
        {
            get { return InstanceID; }
            set { InstanceID = value; }
        }
    }

}
