/*
 * Declares the contract for receiving binding messages one at a time.
 */
namespace FramePlugins
{
    public interface IBindingElement
    {
        void OnBindingMessage(ObservableMessage message);
    }
}
