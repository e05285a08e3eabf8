// Stand-in for the Unity engine's scene: objects, components, messages and the frame loop, written
// from what the game's scripts call. Engine.PlayFrame plays one frame, as the engine's loop would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Destroy casts its argument to GameObject, so destroying a component throws here, whereas
    /// Unity removes just that component.
    /// </summary>
    public class Object
    {
        public string name;

        /// <summary>
        /// The copy's Awake and Start wait for the next PlayFrame, whereas Unity runs Awake inside
        /// Instantiate.
        /// </summary>
        public static GameObject Instantiate(GameObject original) { return original.Clone(); }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = original.Clone();
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        // Leaves the scene at the end of the frame.
        public static void Destroy(Object obj) { Engine.destroyed.Add((GameObject)obj); }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        internal bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        /// <summary>
        /// Only the flag changes: OnDisable never runs and OnEnable runs just once, whereas Unity
        /// calls them on every switch.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }
        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public void SendMessage(string methodName, object value)
        {
            // A message no component declares is skipped silently, whereas Unity logs an error by
            // default.
            foreach (Component component in components.ToList()) component.Call(methodName, value);
        }

        internal GameObject Clone()
        {
            GameObject copy = new GameObject(name + "(Clone)") { tag = tag, activeSelf = activeSelf };
            Transform from = transform, to = copy.transform;
            to.position = from.position; to.rotation = from.rotation; to.localEulerAngles = from.localEulerAngles;
            foreach (Component component in components.Skip(1))
            {
                Component field = component.Copy();
                field.gameObject = copy;
                copy.components.Add(field);
            }
            foreach (Transform child in from.children) child.gameObject.Clone().transform.SetParent(to);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        /// <summary>
        /// A shallow copy: fields keep pointing at the original's objects, whereas Unity points
        /// references inside the copied hierarchy at the copy.
        /// </summary>
        internal Component Copy() { return (Component)MemberwiseClone(); }

        // Calls the method of that name, public or not, with the value if it takes one.
        internal void Call(string methodName, object value)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null) method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// Not derived from the parent, so children stay put when their parent moves, unlike Unity.
        /// </summary>
        public Vector3 position, localEulerAngles;
        public Quaternion rotation;
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public void SetParent(Transform newParent)
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) { Debug.Log(message); }
        public void Invoke(string methodName, float time) { Engine.Later(time, () => Call(methodName, null)); }
        public void StartCoroutine(IEnumerator routine) { Engine.Resume(routine); }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Engine
    {
        public static List<GameObject> scene = new List<GameObject>();
        internal static List<GameObject> destroyed = new List<GameObject>();
        static HashSet<Component> started = new HashSet<Component>();
        static List<KeyValuePair<float, Action>> pending = new List<KeyValuePair<float, Action>>();
        static float clock;

        public static void NewScene() { scene.Clear(); destroyed.Clear(); started.Clear(); pending.Clear(); clock = 0; }

        // Plays one frame of the given length, with the touches that the player makes in it.
        public static void PlayFrame(float seconds, params Touch[] touches)
        {
            Time.frameLength = seconds;
            clock += Time.deltaTime;
            Input.touches = touches;
            List<Component> live = scene.Where(obj => obj.activeInHierarchy).SelectMany(obj => obj.components).ToList();
            List<Component> fresh = live.Where(started.Add).ToList();
            foreach (Component component in fresh) component.Call("Awake", null);
            foreach (Component component in fresh) component.Call("OnEnable", null);
            foreach (Component component in fresh) component.Call("Start", null);
            foreach (Component component in live) component.Call("Update", null);
            // Runs once per frame after Update, whatever the frame length, whereas Unity runs
            // FixedUpdate at a fixed step before Update.
            foreach (Component component in live) component.Call("FixedUpdate", null);
            foreach (KeyValuePair<float, Action> due in pending.Where(item => item.Key <= clock).ToList())
            {
                pending.Remove(due);
                due.Value();
            }
            foreach (GameObject obj in destroyed)
            {
                obj.transform.SetParent(null);
                Leave(obj);
            }
            destroyed.Clear();
            Input.touches = new Touch[0];
        }

        static void Leave(GameObject obj)
        {
            scene.Remove(obj);
            foreach (Transform child in obj.transform.children) Leave(child.gameObject);
        }

        internal static void Later(float seconds, Action action) { pending.Add(new KeyValuePair<float, Action>(clock + seconds, action)); }

        // Runs a coroutine to its next yield, then again when what it waits for is due.
        internal static void Resume(IEnumerator routine)
        {
            // A null yield from Start or Update resumes in the same frame, whereas Unity waits for
            // the next frame.
            if (routine.MoveNext()) Later(routine.Current is WaitForSeconds wait ? wait.seconds : 0, () => Resume(routine));
        }
    }
}
