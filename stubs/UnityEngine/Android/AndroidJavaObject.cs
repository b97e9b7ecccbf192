// Stand-in for Unity's AndroidJavaObject: a handle on a Java object, here an object of the
// stand-in classes beside this file, whose methods are reached by reflection.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly object target;

        internal AndroidJavaObject(object target)
        {
            this.target = target;
        }

        public void Call(string methodName, params object[] args)
        {
            Invoke(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return (T)Invoke(methodName, args);
        }

        // As through JNI, the method is found by name and number of arguments; a handle passed
        // along stands for its object. A name the object lacks is an error, as in Java.
        object Invoke(string methodName, object[] args)
        {
            object[] values = args.Select(a => a is AndroidJavaObject handle ? handle.target : a).ToArray();
            MethodInfo method = target.GetType().GetMethods().FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == values.Length)
                ?? throw new MissingMethodException("java.lang.NoSuchMethodError: " + methodName);
            return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, values, null);
        }

        public void Dispose()
        {
        }
    }
}
