/*
 * Static registry mapping a Type to one IService instance. Services are added under an explicit
 * type or under their generic type argument and are fetched by exact type. GetClassService instead
 * walks a type's base classes and interfaces to find the first registered match, and caches that
 * result for each requested type. The remaining getters are shortcuts for particular service
 * types.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LuaInterface;

namespace ElteZo
{
    public static class Services
    {
        /// <summary>
        /// Keyed by the type a service was registered under, not by its runtime type.
        /// </summary>
        private static Dictionary<Type, IService> services = new Dictionary<Type, IService>();

        [NoToLua]
        public static void AddService(Type type, IService service)
        {
            // Dictionary.Add throws if the type is already registered, so each type can hold only
            // one service.
            services.Add(type, service );
        }

        [NoToLua]
        public static void AddService<T>( T service ) where T : IService
        {
            services.Add( typeof(T), service );
        }

        /// <summary>
        /// Maps each type asked of GetClassService to the service it resolved to.
        /// </summary>
        private static Dictionary<Type, IService> _cacheDict = new Dictionary<Type, IService>();

        public static IService GetService(Type type)
        {
            IService s = null;
            if (services.TryGetValue(type, out s))
            {
                return s;
            }
            return null;
        }

        public static T GetService<T>() where T : class, IService
        {
            IService s = null;
            if (services.TryGetValue(typeof(T), out s))
            {
                // Yields null both when nothing is registered and when the registered object is
                // not a T.
                return s as T;
            }
            return null;
        }

        public static void UnloadAllAssetService()
        {
            (GetService<IAssetService>() as AssetService).UnloadAll();
        }

        public static IAssetService GetAssetService()
        {
            return GetService<IAssetService>();
        }

        public static IStageRunner GetSceneRanner()
        {
            return GetService<IStageRunner>();
        }

        public static ValnoTor getCameraManager()
        {
            return GetService<ValnoTor>();

        }

        public static IStageRunner getStageRunner()
        {
            return GetService<IStageRunner>();
        }

        public static YMNetwork GetNetBehaviour()
        {
            return GetService<YMNetwork>();

        }

        /// <summary>
        /// Checks each class from t upward, testing the class before its interfaces. For example,
        /// if only IAssetService is registered, asking for AssetService returns IAssetService,
        /// because GetInterfaces lists the interfaces implemented through base classes as well.
        /// </summary>
        private static Type findServiceType(Type t)
        {
            for (var type = t; type != null; type = type.BaseType)
            {
                if (GetService(type) != null)
                    return type;
                var interfaces = type.GetInterfaces();
                for (int i = 0; i < interfaces.Length; i++)
                {
                    System.Type face = interfaces[i];
                    if (GetService(face) != null)
                        return face;
                }
            }
            return null;
        }

        public static IService GetClassService(Type type)
        {
            IService service = null;
            // A found service is cached per requested type on first use, and the cache is never
            // cleared here.
            if (!_cacheDict.TryGetValue(type, out service))
            {
                var serviceType = findServiceType(type);
                // A miss is not cached, so the search runs again on each call until something
                // matching is registered.
                if (serviceType == null)
                    return null;
                service = Services.GetService(serviceType);
                _cacheDict.Add(type, service);
            }
            return service;
        }
    }
}
