// Stand-in for the Unity engine's player loop (not the engine itself): it holds the scene, calls
// the scripts' Awake, Start, Update, invoked methods and messages, copies and destroys objects.
// RunFrame and Clear are the host's calls; there is no rendering, physics or input here.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Pending
        {
            public MonoBehaviour target;
            public string method;
            public double due;
        }

        internal static List<Transform> roots = new List<Transform>();
        internal static List<Object> destroyQueue = new List<Object>();
        internal static List<Pending> invokes = new List<Pending>();
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public static IReadOnlyList<Transform> Roots
        {
            get { return roots; }
        }

        /// <summary>
        /// One frame of 1/60 s: pending Starts, then Update on every active and enabled script,
        /// then the Invokes that are due, then the frame's Destroys.
        /// </summary>
        public static void RunFrame()
        {
            foreach (MonoBehaviour script in Scripts())
                if (!script.started && Runs(script))
                {
                    script.started = true;
                    Call(script, "Start", null);
                }
            foreach (MonoBehaviour script in Scripts())
                if (script.started && Runs(script))
                    Call(script, "Update", null);
            // Each frame advances a fixed 1/60 s times timeScale, unlike Unity, where frame time
            // varies with the real frame rate.
            Time.now += Time.timeScale / 60.0;
            foreach (Pending pending in invokes.ToArray())
                if (pending.due <= Time.now + 1e-6)
                {
                    invokes.Remove(pending);
                    if (!pending.target.destroyed)
                        Call(pending.target, pending.method, null);
                }
            foreach (Object obj in destroyQueue.ToArray())
                DestroyNow(obj);
            destroyQueue.Clear();
        }

        /// <summary>
        /// Empties the scene, so that a new run starts from nothing: no objects, saved values,
        /// pending calls or paused time are left.
        /// </summary>
        public static void Clear()
        {
            foreach (Transform root in roots.ToArray())
                MarkDestroyed(root.gameObject);
            roots.Clear();
            destroyQueue.Clear();
            invokes.Clear();
            PlayerPrefs.values.Clear();
            Time.timeScale = 1f;
            Time.now = 0;
        }

        static bool Runs(MonoBehaviour script)
        {
            return !script.destroyed && script.enabled && script.gameObject.activeInHierarchy;
        }

        static List<MonoBehaviour> Scripts()
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject gameObject in ActiveObjects())
                foreach (Component component in gameObject.components)
                    if (component is MonoBehaviour script)
                        scripts.Add(script);
            return scripts;
        }

        internal static List<GameObject> ActiveObjects()
        {
            List<GameObject> found = new List<GameObject>();
            foreach (Transform root in roots.ToArray())
                CollectActive(root, found);
            return found;
        }

        static void CollectActive(Transform t, List<GameObject> found)
        {
            if (!t.gameObject.active)
                return;
            found.Add(t.gameObject);
            foreach (Transform child in t.children)
                CollectActive(child, found);
        }

        /// <summary>
        /// Calls Awake once on each script of the object and its active children, when they are
        /// first active in the hierarchy.
        /// </summary>
        internal static void Awaken(GameObject gameObject)
        {
            foreach (Component component in gameObject.components.ToArray())
                if (component is MonoBehaviour script && !script.awoken)
                {
                    script.awoken = true;
                    Call(script, "Awake", null);
                }
            foreach (Transform child in gameObject.transform.children.ToArray())
                if (child.gameObject.active)
                    Awaken(child.gameObject);
        }

        static MethodInfo Find(Type type, string methodName, int parameters)
        {
            for (; type != null && type != typeof(MonoBehaviour); type = type.BaseType)
                foreach (MethodInfo method in type.GetMethods(Members))
                    if (method.Name == methodName && method.GetParameters().Length == parameters)
                        return method;
            return null;
        }

        /// <summary>
        /// Calls the script's method of that name, public or not, with the value, or without it
        /// where the method takes none. An exception is logged and the game goes on, as in the
        /// engine.
        /// </summary>
        internal static void Call(Component target, string methodName, object value)
        {
            MethodInfo method = value != null ? Find(target.GetType(), methodName, 1) : null;
            object[] arguments = method != null ? new[] { value } : null;
            method = method ?? Find(target.GetType(), methodName, 0);
            if (method == null)
                return;
            try
            {
                method.Invoke(target, arguments);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + target.GetType().Name + "." + methodName + ")");
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed)
                return;
            if (obj is GameObject gameObject)
            {
                Transform parent = gameObject.transform.parentTransform;
                (ReferenceEquals(parent, null) ? roots : parent.children).Remove(gameObject.transform);
                gameObject.transform.parentTransform = null;
                foreach (Transform child in gameObject.transform.children.ToArray())
                    DestroyNow(child.gameObject);
                foreach (Component component in gameObject.components.ToArray())
                    if (component is MonoBehaviour script && script.awoken)
                        Call(script, "OnDestroy", null);
                MarkDestroyed(gameObject);
            }
            else if (obj is Component component)
            {
                // Nothing stops a Transform from being destroyed here, unlike Unity, which refuses
                // to destroy a Transform component.
                component.gameObject.components.Remove(component);
                if (component is MonoBehaviour script && script.awoken)
                    Call(script, "OnDestroy", null);
                component.destroyed = true;
            }
            else
                obj.destroyed = true;
        }

        static void MarkDestroyed(GameObject gameObject)
        {
            foreach (Transform child in gameObject.transform.children)
                MarkDestroyed(child.gameObject);
            foreach (Component component in gameObject.components)
                component.destroyed = true;
            gameObject.destroyed = true;
        }

        /// <summary>
        /// Copies the object with its children and components. Fields of the copy that point
        /// inside the original point inside the copy; those that point outside stay.
        /// </summary>
        internal static GameObject Copy(GameObject original)
        {
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(original, null, copies);
            foreach (Object obj in copies.Values)
                if (obj is Component component && !(obj is Transform))
                    Rewire(component, copies);
            copy.name = original.name + "(Clone)";
            if (copy.activeInHierarchy)
                Awaken(copy);
            return copy;
        }

        static GameObject CopyTree(GameObject original, Transform parent, Dictionary<Object, Object> copies)
        {
            GameObject copy = new GameObject(original.name);
            copy.tag = original.tag;
            copy.active = original.active;
            if (parent != null)
            {
                roots.Remove(copy.transform);
                copy.transform.parentTransform = parent;
                parent.children.Add(copy.transform);
            }
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            copy.transform.localEulerAngles = original.transform.localEulerAngles;
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            foreach (Component component in original.components)
                if (!(component is Transform))
                {
                    // MemberwiseClone copies every field, including private and non-serialized
                    // ones, unlike Unity's Instantiate, which copies only serialized fields.
                    Component clone = (Component)component.Clone();
                    if (clone is MonoBehaviour script)
                        script.awoken = script.started = false;
                    copy.components.Add(clone);
                    copies[component] = clone;
                }
            foreach (Transform child in original.transform.children)
                CopyTree(child.gameObject, copy.transform, copies);
            return copy;
        }

        static void Rewire(Component component, Dictionary<Object, Object> copies)
        {
            for (Type type = component.GetType(); type != typeof(Object); type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(Members))
                {
                    object value = field.GetValue(component);
                    if (value is Object obj && copies.TryGetValue(obj, out Object inside))
                        field.SetValue(component, inside);
                    else if (value is Object[] array)
                    {
                        // Only fields typed as an engine object or an array of them are remapped,
                        // so a List of objects keeps pointing into the original, unlike Unity,
                        // which remaps serialized lists too.
                        Array rewired = (Array)array.Clone();
                        for (int i = 0; i < array.Length; i++)
                            if (!ReferenceEquals(array[i], null) && copies.TryGetValue(array[i], out inside))
                                rewired.SetValue(inside, i);
                        field.SetValue(component, rewired);
                    }
                }
        }
    }
}
