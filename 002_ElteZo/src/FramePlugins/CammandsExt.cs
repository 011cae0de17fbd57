/*
 * Finds the first member in the provider type's cached command list whose CmdAttribute name equals
 * cmd. It returns a Cammand delegate bound to that provider instance, or null if no name matches.
 */
using System;
namespace FramePlugins
{
    public static class CammandsExt
    {
        public static Cammand GetCammand(this ICammandProvider cmdProvider, string cmd)
        {
            Cammand d = null;
            var methods = ReflectionCache.Get(cmdProvider.GetType()).CmdMembers;
            for (int i = 0; i < methods.Length; i++)
            {
                CmdAttribute att = methods[i].GetAttribute<CmdAttribute>();
                if (att.CmdName == cmd)
                {
                    // The delegate is bound to cmdProvider, so invoking it runs the method on that
                    // instance.
                    d = (Cammand)Delegate.CreateDelegate(typeof(Cammand), cmdProvider, methods[i]);
                    break;
                }
            }
            return d;
        }
    }
}
