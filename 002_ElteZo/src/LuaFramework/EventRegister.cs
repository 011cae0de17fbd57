/*
 * Lets Lua code subscribe to a UnityEvent on a Unity object by naming the event member as a
 * string. AddEventListener reads the member's value and declared type by reflection. findHandler
 * then picks a registered adder for that type, and the adder attaches a C# listener that forwards
 * each invocation to the Lua function. The static constructor fills the shared handler list before
 * any lookup, and lookups are memoized per type in a second shared table. The registered shapes
 * are the parameterless UnityEvent and UnityEvent<T> for string, int, float and bool, along with
 * types derived from them.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;

namespace LuaFramework
{
    /// <summary>
    /// Attribute that records one Type, given at construction and kept read-only.
    /// </summary>
    public class NotifierAttribute : System.Attribute
    {
        public readonly System.Type notifierType;


        public NotifierAttribute(System.Type type)
        {
            notifierType = type;
        }
    }
    public static class ObjectEventHandlers
    {
        /// <summary>
        /// Untyped adder signature used in both tables: the owner object, the event value as
        /// object, the Lua self table and the Lua callback.
        /// </summary>
        delegate void ListenerAddHandler(object obj, object eventBase, LuaTable self, LuaFunction func);
        /// <summary>
        /// Memo from event type to chosen adder; it also stores null when nothing matched, so an
        /// unsupported type is scanned once and later fails straight from the cache.
        /// </summary>
        static Dictionary<Type, ListenerAddHandler> _handlersCache = new Dictionary<Type, ListenerAddHandler>();
        /// <summary>
        /// Searched first to last; the first key assignable from the requested type wins, so
        /// registration order decides which adder is used.
        /// </summary>
        static List<KeyValuePair<Type, ListenerAddHandler>> _handlers = new List<KeyValuePair<Type, ListenerAddHandler>>();

        delegate void ListenerAddHandlerImpl0(object obj, UnityEvent eventBase, LuaTable self, LuaFunction func);

        delegate void ListenerAddHandlerImpl1<T>(object obj, T eventBase, LuaTable self, LuaFunction func);

        public static void AddEventListener(UnityEngine.Object obj, string name, LuaTable self, LuaFunction func)
        {
            // Lookup uses the runtime type, so members declared on subclasses are found; a public
            // property is tried first and a public field only when no property has that name, and
            // if neither exists an error is logged and nothing is attached.
            Type type = obj.GetType();

            var proGetter = type.GetProperty(name);

            FieldInfo fieldInfo = null;

            if (proGetter == null)
            {
                fieldInfo = type.GetField(name);
                if (fieldInfo == null)
                {
                    Debug.LogError("Event property or field not find,property:" + name + " object:" + obj, obj);
                    return;
                }
            }

            object eventBase = null;
            Type eventBaseType = null;

            if (proGetter != null)
            {
                eventBase = proGetter.GetValue(obj, null);
                eventBaseType = proGetter.PropertyType;
            }
            else
            {
                eventBase = fieldInfo.GetValue(obj);
                eventBaseType = fieldInfo.FieldType;
            }
            // The member's declared type selects the handler; for example, a field declared as a
            // class deriving from UnityEvent<float> matches the UnityEvent<float> entry through
            // IsAssignableFrom.
            ListenerAddHandler findEvent = findHandler(eventBaseType);
            if (findEvent == null)
            {
                Debug.LogError("Event type not supported! field:" + name + " target object:" + obj, obj);
                return;
            }

            findEvent(obj, eventBase, self, func);

        }

        private static ListenerAddHandler findHandler(Type t)
        {
            ListenerAddHandler findEvent = null;
            if (_handlersCache.TryGetValue(t, out findEvent) == false)
            {
                for (int i = 0; i < _handlers.Count; i++)
                {
                    var kv = _handlers[i];
                    if (kv.Key.IsAssignableFrom(t))
                    {
                        findEvent = kv.Value;
                        break;
                    }
                }
                _handlersCache.Add(t, findEvent);
            }

            return findEvent;
        }

        /// <summary>
        /// Runs before the first use of the class, after the field initializers have created both
        /// tables, so every registration exists before AddEventListener's first lookup.
        /// </summary>
        static ObjectEventHandlers()
        {
            addHandler(delegate (object obj, UnityEngine.Events.UnityEvent eventBase, LuaTable self, LuaFunction func)
            {
                // Each invocation calls the Lua function as func(self, obj) in protected mode; the
                // Push order fixes the Lua parameter order.
                eventBase.AddListener(delegate ()
                {
                    func.BeginPCall();
                    func.Push(self);
                    func.Push(obj);

                    func.PCall();
                    func.EndPCall();
                });
            });

            addHandler1<string>(delegate (object obj, UnityEngine.Events.UnityEvent<string> eventBase, LuaTable self, LuaFunction func)
            {
                // Same pattern with the event argument pushed third, giving func(self, obj,
                // value).
                eventBase.AddListener(delegate (string p)
                {
                    func.BeginPCall();
                    func.Push(self);
                    func.Push(obj);
                    func.Push(p);

                    func.PCall();
                    func.EndPCall();
                });
            });

            addHandler1<int>(delegate (object obj, UnityEngine.Events.UnityEvent<int> eventBase, LuaTable self, LuaFunction func)
            {
                eventBase.AddListener(delegate (int p)
                {
                    func.BeginPCall();
                    func.Push(self);
                    func.Push(obj);
                    func.Push(p);

                    func.PCall();
                    func.EndPCall();
                });
            });

            addHandler1<float>(delegate (object obj, UnityEngine.Events.UnityEvent<float> eventBase, LuaTable self, LuaFunction func)
            {
                eventBase.AddListener(delegate (float p)
                {
                    func.BeginPCall();
                    func.Push(self);
                    func.Push(obj);
                    func.Push(p);

                    func.PCall();
                    func.EndPCall();
                });
            });

            addHandler1<bool>(delegate (object obj, UnityEngine.Events.UnityEvent<bool> eventBase, LuaTable self, LuaFunction func)
            {
                eventBase.AddListener(delegate (bool p)
                {
                    func.BeginPCall();
                    func.Push(self);
                    func.Push(obj);
                    func.Push(p);

                    func.PCall();
                    func.EndPCall();
                });
            });


        }

        private static void addHandler(ListenerAddHandlerImpl0 caller)
        {
            // Wraps the typed adder in the untyped signature; the cast holds because this entry is
            // chosen only for types assignable to UnityEvent.
            _handlers.Add(new KeyValuePair<Type, ListenerAddHandler>(typeof(UnityEvent), delegate (object obj, object eventBase, LuaTable self, LuaFunction func)
            {
                caller(obj, (UnityEvent)eventBase, self, func);
            }));
        }

        private static void addHandler1<T>(ListenerAddHandlerImpl1<UnityEvent<T>> caller)
        {
            // Keyed by the closed generic type, so UnityEvent<int> and UnityEvent<float> get
            // separate entries that never match each other.
            _handlers.Add(new KeyValuePair<Type, ListenerAddHandler>(typeof(UnityEvent<T>), delegate (object obj, object eventBase, LuaTable self, LuaFunction func)
            {
                caller(obj, (UnityEvent<T>)eventBase, self, func);
            }));
        }
    }
}
