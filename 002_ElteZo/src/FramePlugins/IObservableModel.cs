using System;

namespace FramePlugins
{
    /// <summary>
    /// A model that views bind to: it sends a message on every value change and answers member
    /// values by name.
    /// </summary>
    public interface IObservableModel
    {
        event Action<ObservableMessage> ObserverList;

        object GetValue(string memberName);
    }
}
