/*
 * Runs commands by name from a provider that is set in code. The provider can only be written, and
 * nothing runs until it is set. An unknown name logs a warning instead of throwing.
 */
using UnityEngine;

namespace FramePlugins
{
    public class YMCommandBridge : MonoBehaviour
    {
        ICammandProvider _commandProvider;
        public ICammandProvider CommandProvider
        {
            set { _commandProvider = value; }
        }
        public void Execute(string str)
        {
            if(_commandProvider != null)
            {
                Cammand cammand = _commandProvider.GetCammand(str);
                if(cammand != null)
                {
                    cammand();
                }
                else
                {
                    Debug.LogWarning(str + " : Command doesn't exist!");
                }
            }
        }
    }
}
