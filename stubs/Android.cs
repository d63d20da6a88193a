// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject) and the native side
// behind it (the activity's ad, toast and exit methods, Android intents). Not rebuilt: each call is
// written to standard output and answers the type's default (false, 0, null); where a Java object
// is asked for, it answers a stand-in object named after the call, so the chain goes on.
using System;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly string javaName;

        public AndroidJavaObject(string className, params object[] args)
        {
            javaName = className;
            if (!(this is AndroidJavaClass)) Console.WriteLine("Android: new " + className + "(" + Format(args) + ")");
        }

        public void Call(string methodName, params object[] args) { Answer<object>(methodName, args); }
        public T Call<T>(string methodName, params object[] args) { return Answer<T>(methodName, args); }
        public T CallStatic<T>(string methodName, params object[] args) { return Answer<T>(methodName, args); }

        public T GetStatic<T>(string fieldName)
        {
            Console.WriteLine("Android: " + javaName + "." + fieldName);
            return Default<T>(javaName + "." + fieldName);
        }

        T Answer<T>(string methodName, object[] args)
        {
            string call = javaName + "." + methodName + "(" + Format(args) + ")";
            Console.WriteLine("Android: " + call);
            return Default<T>(call);
        }

        static T Default<T>(string name)
        {
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaClass(name);
            return default(T);
        }

        static string Format(object[] args)
        {
            return string.Join(", ", args.Select(a => a is string ? "\"" + a + "\"" : Convert.ToString(a)));
        }

        public override string ToString() { return javaName; }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
