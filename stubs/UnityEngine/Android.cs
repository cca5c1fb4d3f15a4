// Stand-in for the Unity engine: the bridge to Java on Android. Here a Java class name finds the
// .NET class of the same full name (the Android-side stand-ins in stubs/), and calls go through
// reflection.
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        internal readonly object obj;
        internal readonly Type type;

        public AndroidJavaObject(string className, params object[] args)
        {
            type = FindClass(className);
            obj = Activator.CreateInstance(type, args.Select(Unwrap).ToArray());
        }

        internal AndroidJavaObject(object obj, Type type)
        {
            this.obj = obj;
            this.type = type;
        }

        internal static Type FindClass(string className)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(className);
                if (t != null)
                {
                    return t;
                }
            }
            foreach (string file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                try
                {
                    Type t = Assembly.LoadFrom(file).GetType(className);
                    if (t != null)
                    {
                        return t;
                    }
                }
                catch (BadImageFormatException)
                {
                }
            }
            // An unknown class throws a plain Exception here, whereas Unity throws
            // AndroidJavaException.
            throw new Exception("java.lang.ClassNotFoundException: " + className);
        }

        internal static object Unwrap(object arg) => arg is AndroidJavaObject j ? j.obj : arg;

        internal static object Wrap(object value)
        {
            if (value == null || value is string || value.GetType().IsPrimitive || value is AndroidJavaProxy)
            {
                return value;
            }
            return new AndroidJavaObject(value, value.GetType());
        }

        /// <summary>A null argument array calls the method with one null argument.</summary>
        object Invoke(string methodName, object[] args)
        {
            args = args ?? new object[1];
            if (obj is Type t && methodName == "getSimpleName")
            {
                return t.Name;
            }
            // A method is matched only by its name and argument count. Of two overloads with as
            // many parameters, whichever is found first is called. Unity chooses by the types of
            // the arguments.
            MethodInfo m = type.GetMethods().FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length == args.Length);
            if (m == null && methodName == "getClass")
            {
                return obj.GetType();
            }
            if (m == null)
            {
                throw new Exception("java.lang.NoSuchMethodError: " + methodName);
            }
            return m.Invoke(m.IsStatic ? null : obj, args.Select(Unwrap).ToArray());
        }

        public void Call(string methodName, params object[] args) => Invoke(methodName, args);

        public T Call<T>(string methodName, params object[] args) => (T)Wrap(Invoke(methodName, args));

        public T Get<T>(string fieldName) => (T)Wrap(type.GetField(fieldName).GetValue(obj));
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
            : base((object)null, FindClass(className))
        {
        }

        public void CallStatic(string methodName, params object[] args) => Call(methodName, args);
    }

    /// <summary>A C# object that Java code calls as an implementation of a Java interface.</summary>
    public class AndroidJavaProxy
    {
        public readonly string javaInterface;

        public AndroidJavaProxy(string javaInterface)
        {
            this.javaInterface = javaInterface;
        }

        /// <summary>The Java side calls the proxy's method by name; its objects arrive wrapped in AndroidJavaObject.</summary>
        public virtual AndroidJavaObject Invoke(string methodName, object[] args)
        {
            MethodInfo m = GetType().GetMethods().FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length == args.Length);
            if (m == null)
            {
                throw new Exception("No such proxy method: " + javaInterface + "." + methodName);
            }
            return (AndroidJavaObject)AndroidJavaObject.Wrap(m.Invoke(this, args.Select(AndroidJavaObject.Wrap).ToArray()));
        }
    }
}
