namespace ElteZo
{
    /// <summary>
    /// A service the SystemManager adds and initializes at start-up; it binds nothing.
    /// </summary>
    public class CustomTimeManager : ServiceBehaviour
    {
    }
}
