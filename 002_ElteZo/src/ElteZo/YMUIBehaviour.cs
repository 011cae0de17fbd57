/*
 * Fills a component's UIObjectAttribute-marked properties with GameObjects or components found by
 * name, and hands observable models to matching binders below it. Awake runs the binding once per
 * instance, guarded by propertyInited. InitObjectProperty chooses where names are looked up: the
 * list in a GameObjectList component on the prefab if there is one, otherwise a recursive search
 * of the transform tree. FindTransform, GetChild and GetChildComponent provide that search for
 * other callers too.
 */
using System.Collections.Generic;
using System.Reflection;
using FramePlugins;
using UnityEngine;
using UnityEngine.UI;

namespace ElteZo
{
    public class YMUIBehaviour : FrameRegistBehaviour
    {
        /// <summary>
        /// Reflected once for the class. Only its Length is used, as the number of trailing
        /// properties to skip when binding a YMUIBehaviour.
        /// </summary>
        private static PropertyInfo[] basedPropertyArr = typeof(YMUIBehaviour).GetProperties(
            BindingFlags.Public |
            BindingFlags.NonPublic |
            BindingFlags.Instance |
            BindingFlags.Static);

        private bool propertyInited;

        public void InitObjectProperty()
        {
            // The flag is set before binding, so later calls, including the one from Awake, do
            // nothing.
            if (!propertyInited)
            {
                propertyInited = true;
                InitObjectProperty(this, gameObject);
            }
        }

        protected override void Awake()
        {
            base.Awake();
            InitObjectProperty();
        }

        public static void AssignGameObjectProperty(object _object, List<GameObject> goList, PropertyInfo[] excludeProps = null)
        {
            if (goList == null)
            {
                return;
            }

            var properties = _object.GetType().GetProperties(
                BindingFlags.Public |
                BindingFlags.NonPublic |
                BindingFlags.Instance |
                BindingFlags.Static);

            // Only the count of excludeProps is used, so the last excludeProps.Length entries of
            // the reflected array are skipped, whatever they are. For example, 12 properties with
            // 4 excluded examine indexes 0 through 7.
            var count = properties.Length;
            if (excludeProps != null)
            {
                count -= excludeProps.Length;
            }

            for (var i = 0; i < count; i++)
            {
                var property = properties[i];
                if (property != null)
                {
                    var propertyInfo = property;
                    if (propertyInfo.HasAttribute<UIObjectAttribute>())
                    {
                        // The first list entry whose name equals ObjectName exactly is used. When
                        // none matches, the property keeps its current value.
                        var go = FindGameObjectByName(propertyInfo.GetAttribute<UIObjectAttribute>().ObjectName, goList);
                        if (go != null)
                        {
                            if (propertyInfo.PropertyType == typeof(GameObject))
                            {
                                propertyInfo.SetValue(_object, go, null);
                            }
                            else
                            {
                                var atypeType = propertyInfo.PropertyType;
                                // Any other property type receives GetComponent of that type from
                                // the found object, which is null when the object lacks that
                                // component.
                                propertyInfo.SetValue(_object, go.GetComponent(atypeType), null);
                            }
                        }
                    }
                }
            }
        }

        public static void AssignGameObjectProperty(object _object, GameObject prefab_GameObject, PropertyInfo[] excludeProps = null)
        {
            var properties = _object.GetType().GetProperties(
                BindingFlags.Public |
                BindingFlags.NonPublic |
                BindingFlags.Instance |
                BindingFlags.Static);

            var count = properties.Length;
            if (excludeProps != null)
            {
                count -= excludeProps.Length;
            }

            for (var i = 0; i < count; i++)
            {
                var property = properties[i];

                if (property != null && property.HasAttribute<UIObjectAttribute>())
                {
                    var objectName = property.GetAttribute<UIObjectAttribute>().ObjectName;
                    // Searched recursively under the prefab; a name that is not found leaves the
                    // property unchanged.
                    var go = GetChild(prefab_GameObject.transform, objectName);

                    if (go == null)
                    {
                        continue;
                    }

                    if (property.PropertyType == typeof(GameObject))
                    {
                        property.SetValue(_object, go, null);
                    }
                    else
                    {
                        var atypeType = property.PropertyType;
                        property.SetValue(_object, go.GetComponent(atypeType), null);
                    }
                }
            }
        }

        public static GameObject FindGameObjectByName(string name, List<GameObject> GoLst)
        {
            for (var i = 0; i < GoLst.Count; i++)
            {
                if (GoLst[i] != null && GoLst[i].name == name)
                {
                    return GoLst[i];
                }
            }

            return null;
        }

        public static void InitObjectProperty(object obj, GameObject prefab_GameObject)
        {
            var goList = prefab_GameObject.GetComponent<GameObjectList>();

            PropertyInfo[] basedProperties = null;

            // The cast goes through Unity's object truth test, so only live YMUIBehaviour
            // instances use the exclusion array; other objects bind every property.
            if (obj as YMUIBehaviour)
            {
                basedProperties = YMUIBehaviour.basedPropertyArr;
            }

            // A GameObjectList on the prefab takes precedence; the tree search runs only when
            // there is none.
            if (goList != null)
            {
                AssignGameObjectProperty(obj, goList.GameObjectLst, basedProperties);
                return;
            }

            AssignGameObjectProperty(obj, prefab_GameObject, basedProperties);
        }

        public void SetBindersModel(IObservableModel model)
        {
            // Includes inactive children and this object itself.
            var componentsInChildren = GetComponentsInChildren<YMModelBinder>(true);

            for (var i = 0; i < componentsInChildren.Length; i++)
            {
                if (IsSameModel(componentsInChildren[i].ModelFullName, model.GetType()))
                {
                    componentsInChildren[i].Model = model;
                }
            }
        }

        private bool IsSameModel(string binderModelFullName, System.Type setModelType)
        {
            var has = false;
            // Compares the model type and each of its base types, but stops before System.Object.
            // For example, for Derived : Base, a binder naming Derived or Base matches, while one
            // naming System.Object never does.
            while (setModelType.BaseType != null)
            {
                if (binderModelFullName == setModelType.FullName)
                {
                    has = true;
                    break;
                }

                setModelType = setModelType.BaseType;
            }

            return has;
        }

        public GameObject GetChild(string name)
        {
            var transform = FindTransform(this.transform, name);

            if (transform != null)
            {
                return transform.gameObject;
            }

            return null;
        }

        public static GameObject GetChild(Transform root, string name)
        {
            var transform = FindTransform(root, name);

            if (transform != null)
            {
                return transform.gameObject;
            }

            return null;
        }
        public T GetChildComponent<T>(string name) where T : Component
        {
            return GetChildComponent<T>(this.transform, name);
        }

        public static Transform FindTransform(Transform root, string name)
        {
            // Transform.Find checks direct children and slash-separated paths first, so a direct
            // child wins. Otherwise each child subtree is searched depth first, in order, and the
            // first match is returned.
            var transform = root.Find(name);
            if (null != transform)
            {
                return transform;
            }

            foreach (Transform t in root)
            {
                transform = FindTransform(t, name);
                if (transform)
                {
                    return transform;
                }
            }

            return null;
        }
        public static T GetChildComponent<T>(Transform root, string name) where T : Component
        {
            var transform = FindTransform(root, name);
            if(transform == null)
            {
                return null;
            }

            var go = transform.gameObject;
            // GetComponent returns null when T is absent, so callers get null both for a missing
            // name and for a missing component.
            if (go)
            {
                return go.GetComponent<T>();
            }

            return null;
        }
    }
}
