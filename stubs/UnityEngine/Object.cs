// Stand-in for the Unity engine (not the engine itself): the scene's objects, components and
// scripts, with only the members that the game's scripts call. Engine.cs runs them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        // A component shares its object's name.
        public string name
        {
            get { return this is Component component ? component.gameObject.name : objectName; }
            // Setting a component's name sets only its own field, which the getter never reads,
            // unlike Unity, where it renames the GameObject.
            set { objectName = value; }
        }

        // A destroyed object compares equal to null and reads as false, as in the engine.
        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b))
                return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && IsNull(this);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        internal Object Clone()
        {
            return (Object)MemberwiseClone();
        }

        public static void Destroy(Object obj)
        {
            Engine.destroyQueue.Add(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            Engine.DestroyNow(obj);
        }

        // One scene here: nothing is unloaded, so there is nothing to keep.
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            if (original is GameObject gameObject)
                return (T)(Object)Engine.Copy(gameObject);
            // A lone component is cloned by itself: it is added to no object's components and
            // still points to the original's gameObject. Unity instead copies the whole GameObject
            // and returns the component on the copy.
            Object copy = original.Clone();
            copy.name = original.name + "(Clone)";
            return (T)copy;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject gameObject in Engine.ActiveObjects())
                foreach (Component component in gameObject.components)
                    if (component is T found)
                        return found;
            return null;
        }
    }

    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool active = true;
        public Transform transform;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.roots.Add(transform);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // OnEnable and OnDisable are never called here, unlike Unity.
            active = value;
            if (activeInHierarchy)
                Engine.Awaken(this);
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
                if (component is T found)
                    return found;
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component component in components)
                if (component is T match)
                    found.Add(match);
            return found.ToArray();
        }

        public Component GetComponent(Type type)
        {
            foreach (Component component in components)
                if (type.IsInstanceOfType(component))
                    return component;
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(required.m_Type0) == null)
                    AddComponent(required.m_Type0);
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (activeInHierarchy)
                Engine.Awaken(this);
            return component;
        }

        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy)
                return;
            // A message that no script receives is silently dropped here, unlike Unity, whose
            // default option logs an error.
            foreach (Component component in components.ToArray())
                if (component is MonoBehaviour && !component.destroyed)
                    Engine.Call(component, methodName, value);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.ActiveObjects().FindAll(gameObject => gameObject.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public void SendMessage(string methodName, object value = null)
        {
            gameObject.SendMessage(methodName, value);
        }

        public void SendMessageUpwards(string methodName, object value = null)
        {
            for (Transform t = transform; t != null; t = t.parent)
                t.gameObject.SendMessage(methodName, value);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        // The delay runs in scaled game time, so it waits while Time.timeScale is 0.
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Pending { target = this, method = methodName, due = Time.now + time });
        }
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        Vector3 eulerAngles;
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        public Vector3 position
        {
            // World position only adds up the parents' local positions and ignores their rotation
            // and scale, unlike Unity.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        // Angles are kept in 0..360, as the engine reports them.
        public Vector3 localEulerAngles
        {
            get { return eulerAngles; }
            set { eulerAngles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
        }

        public Quaternion localRotation
        {
            get { return new Quaternion { eulerAngles = eulerAngles }; }
            set { localEulerAngles = value.eulerAngles; }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                (parentTransform == null ? Engine.roots : parentTransform.children).Remove(this);
                // localPosition is kept, so the world position shifts with the new parent, unlike
                // Unity's parent setter, which keeps the world position.
                parentTransform = value;
                (value == null ? Engine.roots : value.children).Add(this);
                if (gameObject.activeInHierarchy)
                    Engine.Awaken(gameObject);
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            localEulerAngles += new Vector3(xAngle, yAngle, zAngle);
        }

        static float Wrap(float angle)
        {
            angle %= 360f;
            return angle < 0 ? angle + 360f : angle;
        }
    }
}
