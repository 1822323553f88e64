// Stand-in for Unity's bridge to Java, for the plugin class it opens (the Android Java plugin, which
// can't be had here): each static call prints one line with the class, the method and its arguments.
// The device it stands in for is offline, has no ad loaded and no app installed, so every answer is
// the type's default.
using System;

namespace UnityEngine
{
    public class AndroidJavaClass : IDisposable
    {
        readonly string className;

        public AndroidJavaClass(string className)
        {
            this.className = className;
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Console.WriteLine(className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            CallStatic(methodName, args);
            return default(T);
        }

        public void Dispose()
        {
        }
    }
}
