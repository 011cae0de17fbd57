/*
 * Registers a component with FramePlugins.ObjectRegistor.CmdObjsResistor during Awake and removes
 * it during OnDestroy. Both steps apply only to types carrying ObjectRegistAttribute, and only
 * while the registrar exists. registerState records a successful registration, so removal is
 * attempted only after one.
 */
using FramePlugins;

namespace ElteZo
{
    /// <summary>
    /// Monobehaviour与对象注册器相关的类的基类
    /// </summary>
    public class FrameRegistBehaviour : QuaveTor
    {
        protected bool registerState { get; set; }

        protected override void Awake()
        {
            base.Awake();
            RegisterToObjectRegistor();
        }

        protected override void OnDestroy()
        {
            // Unregisters first, before base.OnDestroy releases the objects held in the release
            // list.
            UnRegisterFromObjectRegistor();
            base.OnDestroy();
        }

        public void RegisterToObjectRegistor()
        {
            if (GetType().HasAttribute<ObjectRegistAttribute>()&&FramePlugins.ObjectRegistor.CmdObjsResistor != null)
            {
                registerState = true;
                FramePlugins.ObjectRegistor.CmdObjsResistor.AddInstance(this);
            }
        }

        public void UnRegisterFromObjectRegistor()
        {
            if (!registerState)
            {
                return;
            }
            if (GetType().HasAttribute<ObjectRegistAttribute>()&&FramePlugins.ObjectRegistor.CmdObjsResistor != null)
            {
                registerState = false;
                FramePlugins.ObjectRegistor.CmdObjsResistor.RemoveInstance(this);
            }
        }
    }
}
