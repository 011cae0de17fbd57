/*
 * Defines an empty base class and a subclass that adds each new instance to the object registrar
 * when its type carries ObjectRegistAttribute.
 */
using FramePlugins;

namespace ElteZo
{
    /// <summary>
    /// 框架对象的基类
    /// </summary>
    public class VelleRex
    {

    }


    /// <summary>
    /// 可注册对象的基类
    /// </summary>
    public class YMRegistObject : VelleRex
    {
        public YMRegistObject()
        {
            if (GetType().HasAttribute<ObjectRegistAttribute>() && FramePlugins.ObjectRegistor.CmdObjsResistor != null)
            {
                FramePlugins.ObjectRegistor.CmdObjsResistor.AddInstance(this);
            }
        }
    }
}  
