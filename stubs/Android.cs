// Stand-in for the engine's bridge to Android: the current activity logs each call and keeps it in
// calls. It shows no ad and rewards nothing; the start delivers the activity's callbacks.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public static readonly List<string> calls = new List<string>();

        public void Call(string methodName, params object[] args)
        {
            var call = methodName + "(" + string.Join(", ", args) + ")";
            calls.Add(call);
            Debug.Log("activity: " + call);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }

        public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject();
    }
}
