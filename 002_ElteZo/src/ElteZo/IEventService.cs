/*
 * Service that accepts events through Notify and exposes EventRaise for subscribers.
 */
using System;

namespace ElteZo
{
	public interface IEventService : IService {
        event EventHandler<EventRaiseEventArgs> EventRaise;
        void Notify(Event eventToNotify);
	}
}
