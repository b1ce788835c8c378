// Stand-in for the Unity engine's UnityEvent: it keeps the calls that a scene wires to it,
// a target object and a method name (with its fixed arguments), as Unity's inspector stores them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
    [Serializable]
    public class UnityEvent
    {
        private readonly List<(Object Target, string Method, object[] Arguments)> calls = new List<(Object, string, object[])>();

        public void AddPersistentListener(Object target, string method, params object[] arguments)
        {
            calls.Add((target, method, arguments));
        }

        public void Invoke()
        {
            foreach (var call in calls.ToList())
            {
                // A call whose target is null throws here; Unity skips such calls.
                PlayerLoop.Invoke(PlayerLoop.FindMethod(call.Target.GetType(), call.Method, call.Arguments.Length, false), call.Target, call.Arguments);
            }
        }

        internal UnityEvent CloneWith(Func<object, object> map)
        {
            var copy = (UnityEvent)Activator.CreateInstance(GetType());
            foreach (var call in calls)
            {
                copy.calls.Add(((Object)map(call.Target), call.Method, call.Arguments));
            }
            return copy;
        }
    }
}
