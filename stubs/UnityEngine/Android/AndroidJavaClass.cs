// Stand-in for Unity's AndroidJavaClass: a Java class, here the stand-in class of that full name.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly Type type;

        public AndroidJavaClass(string className) : base(null)
        {
            // A missing class throws TypeLoadException here, where Unity throws
            // AndroidJavaException.
            type = typeof(AndroidJavaClass).Assembly.GetType(className)
                ?? throw new TypeLoadException("java.lang.ClassNotFoundException: " + className);
        }

        public T GetStatic<T>(string fieldName)
        {
            FieldInfo field = type.GetField(fieldName) ?? throw new MissingFieldException("java.lang.NoSuchFieldError: " + fieldName);
            object value = field.GetValue(null);
            if (value == null)
            {
                return default;
            }
            return (T)(typeof(T) == typeof(AndroidJavaObject) ? new AndroidJavaObject(value) : value);
        }
    }
}
