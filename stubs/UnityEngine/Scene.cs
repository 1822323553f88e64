// Stand-in for the Unity engine (UnityEngine.dll), which can't be had here: the objects of the scene,
// their components, and the engine's part that wakes, starts and updates them as Unity does.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Puts a clone of the object in the scene, with a copy of each of its components, and wakes
        /// them once all are copied.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.SetActive(false);
            clone.tag = original.tag;
            clone.transform.position = position;
            foreach (Component component in original.components)
            {
                clone.components.Add(component.CopyTo(clone));
            }
            clone.SetActive(original.activeSelf);
            return clone;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Host.Scene.Add(this);
        }

        public string tag { get; set; } = "Untagged";

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        internal bool activeInScene => activeSelf && Host.Scene.Contains(this);

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            components.ToList().ForEach(Wake);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(component => component is T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            Wake(component);
            return component;
        }

        /// <summary>
        /// Only active objects of the scene are found; prefab assets are not in it.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Host.Scene.Find(o => o.activeInScene && o.name == name);
        }

        internal void SendMessage(string methodName, params object[] args)
        {
            components.ToList().ForEach(component => component.Send(methodName, args));
        }

        void Wake(Component component)
        {
            if (activeInScene && !component.awoken)
            {
                component.awoken = true;
                component.Send("Awake");
            }
        }
    }

    public class Component : Object
    {
        internal bool awoken;
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>
        /// Message methods are found by name, private ones too.
        /// </summary>
        internal void Send(string methodName, params object[] args)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            copy.awoken = copy.started = false;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }

        public Vector3 localScale { get; set; } = Vector3.one;
    }

    /// <summary>
    /// The host program's side of the engine: only the host, which loads scenes and runs frames in
    /// Unity's player, calls these.
    /// </summary>
    public static class Host
    {
        /// <summary>
        /// The loaded scene's objects, in the order they were made.
        /// </summary>
        public static readonly List<GameObject> Scene = new List<GameObject>();

        /// <summary>
        /// A prefab asset, as loaded from its file: not in the scene, so its components don't wake.
        /// </summary>
        public static GameObject CreatePrefab(string name)
        {
            GameObject prefab = new GameObject(name);
            Scene.Remove(prefab);
            return prefab;
        }

        /// <summary>
        /// The key is down during the next frame.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            Input.keysDown.Add(key);
        }

        /// <summary>
        /// Runs Start on the components that have not started, then Update on all of them, for the
        /// active objects of the scene.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            List<Component> running = Scene.Where(o => o.activeInScene).SelectMany(o => o.components).ToList();
            foreach (Component component in running.Where(c => !c.started))
            {
                component.started = true;
                component.Send("Start");
            }
            running.ForEach(component => component.Send("Update"));
            Input.keysDown.Clear();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Drops every object of the scene that DontDestroyOnLoad did not keep.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Host.Scene.RemoveAll(o => !o.kept);
        }
    }
}
