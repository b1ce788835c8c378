// Stand-in for the Unity engine's player loop: Awake, OnEnable and OnDisable as objects become active or
// inactive in the hierarchy, Start before the first Update, Update every frame, coroutines on a simulated
// clock that the host advances, and Instantiate's copy of a hierarchy. Life-cycle methods are called by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static bool loading;
        private static readonly List<(MonoBehaviour Owner, IEnumerator Routine, double WakeAt)> routines = new List<(MonoBehaviour, IEnumerator, double)>();

        public static double Time { get; private set; }

        // True while a coroutine waits or a scene is to be loaded.
        public static bool Busy => routines.Count > 0 || SceneManager.pending != null;

        public static IEnumerable<GameObject> Roots => roots;

        public static IEnumerable<GameObject> Children(GameObject go)
        {
            return go.children;
        }

        // One frame: a pending scene load, Start, Update, then the coroutines whose wait is over.
        public static void Step(float deltaTime)
        {
            if (SceneManager.pending != null)
            {
                SceneManager.LoadPending();
            }
            List<MonoBehaviour> behaviours = Behaviours();
            foreach (MonoBehaviour mb in behaviours.Where(b => b.enabledState && !b.started))
            {
                mb.started = true;
                Call(mb, "Start");
            }
            foreach (MonoBehaviour mb in behaviours.Where(b => b.enabledState && b.started))
            {
                Call(mb, "Update");
            }
            Time += deltaTime;
            // A coroutine started in this frame's Start or Update is already in the list, with a
            // wake time on the old clock. A zero wait therefore resumes it later in the same Step,
            // whereas Unity resumes a coroutine that yields null on the next frame.
            foreach (var routine in routines.ToList())
            {
                if (routine.WakeAt <= Time + 1e-6 && routines.Remove(routine))
                {
                    Resume(routine.Owner, routine.Routine);
                }
            }
        }

        // The behaviours on active objects, in hierarchy order.
        internal static List<MonoBehaviour> Behaviours()
        {
            var behaviours = new List<MonoBehaviour>();
            foreach (GameObject root in roots.ToList())
            {
                Collect(root, behaviours);
            }
            return behaviours;
        }

        private static void Collect(GameObject go, List<MonoBehaviour> into)
        {
            if (go.activeInHierarchy)
            {
                into.AddRange(go.components.OfType<MonoBehaviour>());
                foreach (GameObject child in go.children)
                {
                    Collect(child, into);
                }
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (owner.gameObject != null && !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return;
            }
            Resume(owner, routine);
        }

        private static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            bool running;
            try
            {
                running = routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                return;
            }
            if (running && (owner.gameObject == null || owner.enabledState))
            {
                // Only WaitForSeconds sets a wait here, and any other yielded value, another
                // IEnumerator included, counts as one frame. Unity instead runs a yielded
                // IEnumerator as a nested coroutine and waits for it to finish.
                double wait = routine.Current is WaitForSeconds w ? w.Seconds : 0;
                routines.Add((owner, routine, Time + wait));
            }
        }

        // Calls Awake and OnEnable, or OnDisable, on the behaviours whose activity in the hierarchy changed.
        internal static void Refresh(GameObject go)
        {
            if (loading)
            {
                return;
            }
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
            {
                bool active = go.activeInHierarchy;
                if (active && !mb.enabledState)
                {
                    mb.enabledState = true;
                    if (!mb.awoken)
                    {
                        mb.awoken = true;
                        Call(mb, "Awake");
                    }
                    Call(mb, "OnEnable");
                }
                else if (!active && mb.enabledState)
                {
                    mb.enabledState = false;
                    Call(mb, "OnDisable");
                    routines.RemoveAll(r => r.Owner == mb);
                }
            }
            foreach (GameObject child in go.children.ToList())
            {
                Refresh(child);
            }
        }

        internal static void SetParent(GameObject go, GameObject parent)
        {
            (go.parentObject?.children ?? roots).Remove(go);
            go.parentObject = parent;
            (parent?.children ?? roots).Add(go);
            Refresh(go);
        }

        internal static void Destroy(GameObject go)
        {
            if (!go.destroyed)
            {
                go.destroyed = true;
                // This stub only calls OnDisable, while Unity also calls OnDestroy on a destroyed
                // behaviour that had been active.
                Refresh(go);
                (go.parentObject?.children ?? roots).Remove(go);
            }
        }

        private static void Call(MonoBehaviour mb, string method)
        {
            Invoke(FindMethod(mb.GetType(), method, 0, true), mb, null);
        }

        // As in Unity, an exception in a script is logged and the game goes on.
        internal static void Invoke(MethodInfo method, object target, object[] arguments)
        {
            try
            {
                method?.Invoke(target, arguments);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }

        internal static MethodInfo FindMethod(Type type, string name, int argumentCount, bool nonPublic)
        {
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly | (nonPublic ? BindingFlags.NonPublic : 0);
            for (Type t = type; t != null; t = t.BaseType)
            {
                MethodInfo method = t.GetMethods(flags).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == argumentCount);
                if (method != null)
                {
                    return method;
                }
            }
            return null;
        }

        private static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // A public field marked NonSerialized still counts here, whereas Unity's
                    // serializer skips it. So in this stub Instantiate copies it and
                    // FillSerializedDefaults may fill it.
                    if (!f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField))))
                    {
                        yield return f;
                    }
                }
            }
        }

        // As Unity's serialization leaves them: no null string, array, list or event.
        internal static void FillSerializedDefaults(Component component)
        {
            foreach (FieldInfo f in SerializedFields(component.GetType()).Where(f => f.GetValue(component) == null))
            {
                if (f.FieldType == typeof(string))
                {
                    f.SetValue(component, string.Empty);
                }
                else if (f.FieldType.IsArray)
                {
                    f.SetValue(component, Array.CreateInstance(f.FieldType.GetElementType(), 0));
                }
                else if (typeof(IList).IsAssignableFrom(f.FieldType) || typeof(UnityEvent).IsAssignableFrom(f.FieldType))
                {
                    f.SetValue(component, Activator.CreateInstance(f.FieldType));
                }
            }
        }

        // Instantiate: copies the hierarchy with its components; references inside it point at the copies.
        internal static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<object, object>();
            GameObject copy = CopyTree(original, map);
            foreach (var pair in map.Where(p => p.Key is Component).ToList())
            {
                foreach (FieldInfo f in SerializedFields(pair.Key.GetType()))
                {
                    f.SetValue(pair.Value, Map(f.GetValue(pair.Key), map));
                }
            }
            Refresh(copy);
            return copy;
        }

        private static GameObject CopyTree(GameObject original, Dictionary<object, object> map)
        {
            var copy = new GameObject(original.name) { active = original.active };
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                var component = (Component)Activator.CreateInstance(c.GetType(), true);
                component.gameObject = copy;
                copy.components.Add(component);
                map[c] = component;
            }
            foreach (GameObject child in original.children)
            {
                GameObject childCopy = CopyTree(child, map);
                roots.Remove(childCopy);
                childCopy.parentObject = copy;
                copy.children.Add(childCopy);
            }
            return copy;
        }

        private static object Map(object value, Dictionary<object, object> map)
        {
            switch (value)
            {
                case Object o:
                    return map.TryGetValue(o, out object mapped) ? mapped : o;
                case Array array:
                    var newArray = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                    for (int i = 0; i < array.Length; i++)
                    {
                        newArray.SetValue(Map(array.GetValue(i), map), i);
                    }
                    return newArray;
                case IList list:
                    var newList = (IList)Activator.CreateInstance(list.GetType());
                    foreach (object item in list)
                    {
                        newList.Add(Map(item, map));
                    }
                    return newList;
                case UnityEvent unityEvent:
                    return unityEvent.CloneWith(o => Map(o, map));
                default:
                    // Any other reference, such as an instance of a plain class or a dictionary,
                    // is shared by the original and the copy here. Unity deep-copies a
                    // serializable class and leaves a field it can't serialize at its initial
                    // value.
                    return value;
            }
        }
    }
}
