namespace ElteZo
{
    using System;

    /// <summary>
    /// Class Event.
    /// </summary>
    public class Event
    {
        /// <summary>
        /// 事件名称
        /// </summary>
        public string EventName { get; private set; }

        /// <summary>
        /// 封装数据
        /// </summary>
        public object[] Parameters { get; private set; }

        /// <summary>
        /// With no extra arguments, Parameters is an empty array, not null. Passing an array
        /// directly stores that same array.
        /// </summary>
        public Event(string eventName, params object[] parameters)
        {
            this.EventName = eventName;
            this.Parameters = parameters;
        }
    }

    /// <summary>
    /// Class EventRaiseEventArgs.
    /// </summary>
    public class EventRaiseEventArgs : EventArgs
    {
        public Event RaisedEvent { get; private set; }

        /// <summary>
        /// 消息事件类实例化方法
        /// </summary>
        /// <param name="notification">消息含义</param>
        public EventRaiseEventArgs(Event notification)
            : base()
        {
            this.RaisedEvent = notification;
        }
    }
}
