/*
 * Keeps one reflection record per type, holding its public members and the public methods marked
 * with CmdAttribute. The record is built the first time a type is asked for and the same instance
 * is returned afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace FramePlugins
{
    public class ReflectionCache
    {
        public System.Type Type { get; set; }
        public MemberInfo[] Members { get; set; }

        public MethodInfo[] CmdMembers { get; set; }

        public ReflectionCache(System.Type t)
        {
            this.Type = t;
            this.Members = t.GetMembers().ToArray();
            this.CmdMembers = GetCmd();
        }

        /// <summary>
        /// 获取成员
        /// </summary>
        /// <param name="name">name of member</param>
        public MemberInfo GetMember(string name)
        {
            // Exact, case-sensitive linear scan; overloads share a name, so the first match wins,
            // and null means no member had the name.
            for (int i = 0; i < Members.Length; i++)
            {
                if (Members[i].Name == name)
                    return Members[i];
            }

            return null;
        }

        MethodInfo[] GetCmd()
        {
            List<MethodInfo> res = new List<MethodInfo>();
            MethodInfo[] members = Type.GetMethods();
            for (int i = 0; i < members.Length; i++)
            {
                // Only public methods are checked, since GetMethods is called without binding
                // flags.
                if (members[i].HasAttribute<CmdAttribute>())
                    res.Add(members[i]);
            }

            return res.ToArray();
        }

        static Dictionary<System.Type, ReflectionCache> Cache = new Dictionary<System.Type, ReflectionCache>();

        /// <summary>
        /// 获取目标类信息的缓存
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <returns>缓存的类别信息</returns>
        public static ReflectionCache Get<T>()
        {
            return Get(typeof(T));
        }

        public static ReflectionCache Get(System.Type type)
        {
            // A type missing from the cache gets a new record, stored and then returned.
            if (Cache.ContainsKey(type))
                return Cache[type];
            Cache.Add(type, new ReflectionCache(type));
            return Cache[type];
        }
    }
}
