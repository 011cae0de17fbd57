/*
 * Keeps instances under the simple name of their runtime class, held by weak references so
 * registering them does not keep them alive. ObjectRegistor provides one shared entry for command
 * providers and one for ObservableObject instances.
 */
using System;
using System.Collections.Generic;

namespace FramePlugins
{
    public class ObjectRegistorEntry
    {
        public ObjectRegistorEntry(Type type)
        {
            Type = type;
            ObjectDict = new Dictionary<string, WeakReference>();
        }
        public Type Type { get; set; }

        Dictionary<string, WeakReference> ObjectDict { get; set; }

        /// <summary>
        /// Objects not assignable to Type are ignored without a message. The key is the class's
        /// simple Name, so a second instance of the same class replaces the first with a warning.
        /// Classes with the same name in different namespaces share one slot.
        /// </summary>
        public void AddInstance(Object obj)
        {
            if (Type.IsAssignableFrom(obj.GetType()))
            {
                if (ObjectDict.ContainsKey(obj.GetType().Name))
                {
                    UnityEngine.Debug.LogWarningFormat("has exist same key in dictionay {0}", obj.GetType().Name);
                    ObjectDict[obj.GetType().Name] = new WeakReference(obj);
                    return;
                }
                ObjectDict.Add(obj.GetType().Name, new WeakReference(obj));

            }
        }
        /// <summary>
        /// Removal matches only by class name, so removing any instance of a class drops whichever
        /// instance of that class was stored.
        /// </summary>
        public void RemoveInstance(System.Object obj)
        {
            if (Type.IsAssignableFrom(obj.GetType()))
            {
                if (ObjectDict.ContainsKey(obj.GetType().Name))
                {
                    ObjectDict.Remove(obj.GetType().Name);
                }
            }
        }

        /// <summary>
        /// Returns null when the name is missing, the object was collected, or the object is not a
        /// T. An entry whose object was collected is deleted during this lookup.
        /// </summary>
        public T GetInstance<T>(string clsName) where T : class
        {
            if (ObjectDict.ContainsKey(clsName))
            {
                WeakReference weakRef = ObjectDict[clsName];
                // Reading Target into a local keeps a strong reference, so the object cannot be
                // collected between the check and the return.
                object rtObj = ObjectDict[clsName].Target;
                if (weakRef.IsAlive && rtObj != null)
                {
                    return rtObj as T;
                }
                else
                {
                    ObjectDict.Remove(clsName);
                }
            }
            return default(T);
        }
    }
    public static class ObjectRegistor
    {
        /// <summary>
        /// Both entries are created the first time ObjectRegistor is touched, so they are never
        /// null unless replaced through the setters.
        /// </summary>
        static ObjectRegistor()
        {
            CmdObjsResistor = new ObjectRegistorEntry(typeof(ICammandProvider));
            ModelObjsResistor = new ObjectRegistorEntry(typeof(ObservableObject));
        }
        public static ObjectRegistorEntry CmdObjsResistor { get; set; }
        public static ObjectRegistorEntry ModelObjsResistor { get; set; }
    }
}
