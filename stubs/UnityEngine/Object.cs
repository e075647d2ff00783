// Stand-in for the Unity engine: objects, components and the messages the scripts define.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal static int count;
        internal int id = ++count;
        internal virtual bool destroyed => false;

        // copies the object with its components into the scene, as a new active object
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(false) { tag = original.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var c in original.components)
            {
                // Fields pointing into the original still point there, while Unity repoints such
                // fields at the clone.
                copy.components.Add(c.Clone(copy));
            }
            Engine.Add(copy);
            return copy;
        }

        // removes the object at the end of the frame
        public static void Destroy(Object obj)
        {
            // A component passed here is left in place, unlike Unity, which removes just that
            // component.
            if (obj is GameObject go && go.inScene)
            {
                go.pendingDestroy = true;
            }
        }

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b))
            {
                return IsNull(a) && IsNull(b);
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => other is Object o && this == o;

        public override int GetHashCode() => id;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene, pendingDestroy, gone;
        internal override bool destroyed => gone;

        public GameObject()
        {
            Engine.Add(this);
        }

        // an object kept outside the scene: a prefab, or a copy before it joins
        internal GameObject(bool outsideScene)
        {
        }

        internal bool live => inScene && activeSelf && !pendingDestroy && !gone;

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value)
            {
                Engine.Wake(this);
            }
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            Engine.Wake(this);
            return c;
        }

        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

        /// <summary>
        /// A tag that was never defined gives an empty array here, while Unity throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.live && o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool awoken, started;
        internal override bool destroyed => gameObject.destroyed;

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal Component Clone(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = owner;
            c.id = ++count;
            c.awoken = c.started = false;
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        // runs the named IEnumerator method as a coroutine, private ones too
        public void StartCoroutine(string methodName)
        {
            Engine.Send(this, methodName);
        }

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Engine.time + time));
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is ignored, so nothing is added with the script, unlike Unity, which adds the
        /// required component.
        /// </summary>
        public RequireComponent(Type type)
        {
        }
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public void Rotate(float x, float y, float z)
        {
            rotation = rotation * Quaternion.Euler(x, y, z);
        }

        // moves by that offset in world space
        public void Translate(float x, float y, float z)
        {
            // Unity's Translate with no space argument moves along the object's own rotated axes.
            position = position + new Vector3(x, y, z);
        }
    }
}
