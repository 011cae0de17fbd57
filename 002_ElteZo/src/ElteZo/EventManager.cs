/*
 * Relays Event notifications to subscribers as a service. BindService registers this object as
 * IEventService, and Notify wraps each Event in EventRaiseEventArgs. It then invokes every handler
 * attached through EventRaise, with the manager as sender.
 */
namespace ElteZo
{
    using System;

    public class EventManager : ServiceBehaviour, IEventService, IService
    {
        // 注册可调用的委托方法
        private EventHandler<EventRaiseEventArgs> _eventRaise;
		
        public event EventHandler<EventRaiseEventArgs> EventRaise
        {
            add
            {
                if (this._eventRaise == null)
                {
                    this._eventRaise = value;
                }
                else
                {
                    this._eventRaise += value;
                }
            }
            remove
            {
                this._eventRaise -= value;
            }
        }

		// 通知 给event对应的消息监听者
        public void Notify(Event notification)
        {
			// With no subscribers, a notification is silently dropped.
			if (this._eventRaise != null)
			{
				this._eventRaise (this, new EventRaiseEventArgs (notification));
			}
        }

        protected override System.Collections.IEnumerator BindService()
        {
			
            Services.AddService<IEventService>(this);
            yield break;
        }
    }
}
