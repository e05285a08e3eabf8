// Stand-in for the Unity engine's values, time, input, camera, sound, physics, particles, UI, events and
// scenes, written from what the game's scripts call. Effects with no state to read write one line each.
using System;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        /// <summary>
        /// Prints each float with all its digits, unlike Unity, which rounds to a fixed number of
        /// decimals. The tests compare force lines in this form.
        /// </summary>
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }

        // Moves at most maxDistanceDelta toward target, never past it.
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 toTarget = target - current;
            float distance = toTarget.magnitude;
            return distance <= maxDistanceDelta ? target : current + toTarget * (maxDistanceDelta / distance);
        }
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    }

    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        /// <summary>
        /// Pure yellow here, whereas Unity's Color.yellow is (1, 0.92, 0.016, 1).
        /// </summary>
        public static Color yellow { get { return new Color(1, 1, 0, 1); } }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static implicit operator Color(Vector4 v) { return new Color(v.x, v.y, v.z, v.w); }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        internal static float frameLength;
        public static float deltaTime { get { return frameLength * timeScale; } }
    }

    public static class Random
    {
        static System.Random source = new System.Random();

        // Both ends included.
        public static float Range(float min, float max) { return min + (max - min) * source.Next(1000001) / 1000000f; }

        // max left out, in either order.
        public static int Range(int min, int max) { return min < max ? source.Next(min, max) : min - source.Next(min - max); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public enum TouchPhase { Began, Moved, Ended }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position, deltaPosition;
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
    }

    public class Camera : Component
    {
        public float nearClipPlane = 0.3f;
        public static Camera main { get { return Engine.scene.FirstOrDefault(obj => obj.tag == "MainCamera")?.GetComponent<Camera>(); } }

        // No renderer: a pixel is a unit from the camera's position.
        public Vector3 ScreenToWorldPoint(Vector3 position) { return transform.position + position; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public float volume = 1f;
        public void PlayOneShot(AudioClip clip) { Debug.Log(gameObject.name + ": plays " + clip.name + " at volume " + volume); }
    }

    public class Animator : Component
    {
        public void Play(string stateName) { Debug.Log(gameObject.name + ": plays animation " + stateName); }
    }

    public class Rigidbody : Component
    {
        public void AddForce(Vector3 force) { Debug.Log(gameObject.name + ": force " + force); }
    }

    public class Rigidbody2D : Component
    {
        /// <summary>
        /// Only stored: no physics step ever moves the body by it, unlike Unity's Rigidbody2D.
        /// </summary>
        public Vector2 velocity;
    }

    public class Collider : Component { }

    public class Collider2D : Component { }

    public class Collision
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
    }

    public class ParticleSystem : Component
    {
        public float time;
        bool playing = true;
        public void Play() { playing = true; Debug.Log(gameObject.name + ": particles play"); }
        public void Stop() { playing = false; time = 0; Debug.Log(gameObject.name + ": particles stop"); }
        void Update() { if (playing) time += Time.deltaTime; }
    }

    public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

    public class SerializeField : Attribute { }

    public class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }

    public class Image : Component
    {
        public Color color = Color.white;
        public float fillAmount = 1f;
    }

    public class Button : Component { }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        Action listeners;
        public void AddListener(Action call) { listeners += call; }
        public void Invoke() { listeners?.Invoke(); }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Debug.Log("SceneManager: loads scene " + sceneName); }
    }
}
