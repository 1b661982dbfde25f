// Stand-in for the Android activity that the game reaches through AndroidJavaClass
// "com.unity3d.player.UnityPlayer" and its static "currentActivity": the payment service and the
// tip toast. It remembers each call in order and answers unpaid: it never calls the game back, so
// nothing is granted by it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        // Each call as its method and arguments, space-separated.
        public static readonly List<string> calls = new List<string>();

        public void Call(string methodName, params object[] args)
        {
            calls.Add(methodName + " " + string.Join(" ", args));
        }

        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new() => new T();

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }
    }
}
