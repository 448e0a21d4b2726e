// Stand-in for the Unity engine (UnityEngine), not the engine itself: the scene of named, tagged
// game objects with their components, as far as the game's scripts use it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Clones an object with its children and components; a component gives the clone's own.</summary>
        public static Object Instantiate(Object original)
        {
            return Engine.Clone(original);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object clone = Engine.Clone(original);
            Transform t = clone is GameObject ? ((GameObject)clone).transform : ((Component)clone).transform;
            t.position = position;
            t.rotation = rotation;
            return clone;
        }

        /// <summary>An object leaves the scene with its children; a component leaves its object.</summary>
        public static void Destroy(Object obj)
        {
            Component component = obj as Component;
            if (component != null)
            {
                component.gameObject.components.Remove(component);
                return;
            }
            GameObject go = (GameObject)obj;
            go.transform.parent = null;
            go.Leave();
        }

        /// <summary>The components of type T on the active objects of the scene.</summary>
        public static T[] FindObjectsOfType<T>() where T : Component
        {
            return GameObject.scene.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<T>()).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>() where T : Component
        {
            List<T> found = new List<T>(gameObject.components.OfType<T>());
            foreach (Transform child in transform.children)
            {
                found.AddRange(child.GetComponentsInChildren<T>());
            }
            return found.ToArray();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class GameObject : Object
    {
        /// <summary>The objects of the loaded level; a prefab is kept out of it.</summary>
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene = true;
        bool active = true;

        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>The first active object of the scene with this name.</summary>
        public static GameObject Find(string name)
        {
            return scene.Find(go => go.name == name && go.activeInHierarchy);
        }

        /// <summary>Calls the named method on each script of the object, as the engine does.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
            {
                Engine.Call(script, methodName, value);
            }
        }

        internal void Leave()
        {
            inScene = false;
            scene.Remove(this);
            foreach (Transform child in transform.children)
            {
                child.gameObject.Leave();
            }
        }
    }

    public class Transform : Component
    {
        Transform mParent;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        // Parents in these levels are never turned or scaled, so a child is placed by its offset alone.
        public Vector3 position
        {
            get { return mParent == null ? localPosition : mParent.position + localPosition; }
            set { localPosition = mParent == null ? value : value - mParent.position; }
        }

        public Quaternion rotation
        {
            get { return localRotation; }
            set { localRotation = value; }
        }

        /// <summary>A new parent keeps the child where it is in the world.</summary>
        public Transform parent
        {
            get { return mParent; }
            set
            {
                Vector3 world = position;
                if (mParent != null) mParent.children.Remove(this);
                mParent = value;
                if (mParent != null) mParent.children.Add(this);
                position = world;
            }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void LookAt(Vector3 target)
        {
            rotation = Quaternion.LookRotation(target - position);
        }

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(float x, float y, float z)
        {
            position += rotation * new Vector3(x, y, z);
        }
    }
}
