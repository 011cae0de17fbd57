using System;
using System.Reflection;

namespace FramePlugins
{
    /// <summary>
    /// Reads and writes a model's public members by name: fields, properties, and methods (called
    /// with no argument or with the one given).
    /// </summary>
    public class ModelBinder : IDisposable
    {
        private IObservableModel _model;
        private ReflectionCache _cache;

        public ModelBinder(IObservableModel model)
        {
            _model = model;
            _cache = ReflectionCache.Get(model.GetType());
        }

        /// <summary>
        /// Writes the value into the member of that name when it differs from the current one, so
        /// a setter that notifies again finds the value in place and stops there.
        /// </summary>
        public void NotifyUpdate(string memberName, object paramater)
        {
            if (string.IsNullOrEmpty(memberName))
            {
                return;
            }
            MemberInfo member = _cache.GetMember(memberName);
            FieldInfo field = member as FieldInfo;
            if (field != null && !field.IsInitOnly && !field.IsLiteral)
            {
                object value = ConverterHelper.ConvertTo(field.FieldType, paramater);
                if (!Equals(field.GetValue(_model), value))
                {
                    field.SetValue(_model, value);
                }
                return;
            }
            PropertyInfo property = member as PropertyInfo;
            if (property != null && property.CanWrite && property.GetIndexParameters().Length == 0)
            {
                object value = ConverterHelper.ConvertTo(property.PropertyType, paramater);
                if (!property.CanRead || !Equals(property.GetValue(_model, null), value))
                {
                    property.SetValue(_model, value, null);
                }
            }
        }

        /// <summary>
        /// Null when the model has no readable member of that name.
        /// </summary>
        public object GetValue(string memberName)
        {
            MemberInfo member = _cache.GetMember(memberName);
            if (member is FieldInfo)
            {
                return ((FieldInfo)member).GetValue(_model);
            }
            PropertyInfo property = member as PropertyInfo;
            if (property != null && property.CanRead && property.GetIndexParameters().Length == 0)
            {
                return property.GetValue(_model, null);
            }
            MethodInfo method = member as MethodInfo;
            if (method != null && method.GetParameters().Length == 0)
            {
                return method.Invoke(_model, null);
            }
            return null;
        }

        /// <summary>
        /// A method of that name is called with the argument; any other member is read as by
        /// GetValue(memberName).
        /// </summary>
        public object GetValue(string memberName, object paramater)
        {
            MethodInfo method = _cache.GetMember(memberName) as MethodInfo;
            if (method != null && method.GetParameters().Length == 1)
            {
                Type paramType = method.GetParameters()[0].ParameterType;
                return method.Invoke(_model, new object[] { ConverterHelper.ConvertTo(paramType, paramater) });
            }
            return GetValue(memberName);
        }

        public void Dispose()
        {
            _model = null;
            _cache = null;
        }
    }
}
