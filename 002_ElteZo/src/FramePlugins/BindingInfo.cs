using System;

namespace FramePlugins
{
    /// <summary>
    /// One binding of a binder: the model member it follows and the action that receives its values.
    /// </summary>
    [Serializable()]
    public class BindingInfo
    {
        public String BindingName;
        public String MemberName;
        public BindingFilter Filters;
        public System.Type[] FilterTypes;
        public Action<object> Action { get; set; }
        public Func<bool> ShouldShow { get; set; }
    }
}
