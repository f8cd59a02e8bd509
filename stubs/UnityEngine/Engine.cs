// Stand-in of the Unity engine, not Unity itself: physics rays, the camera, input, time, saved
// prefs, sound, light and the other engine parts the scripts touch. What Unity would draw, play or
// open is written to the console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { None, B, E, I, R, F1, Escape, Mouse0, Mouse1 }

    public enum CursorLockMode { None, Locked, Confined }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>The nearest box of an active object on a layer in the mask, within maxDistance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default(RaycastHit);
            float nearest = maxDistance;
            // Only BoxCollider components are tested here. Unity's raycast also hits every other
            // collider type.
            foreach (GameObject go in EngineLoop.objects.Where(o => o.activeInHierarchy && (layerMask & (1 << o.layer)) != 0))
                foreach (BoxCollider box in go.components.OfType<BoxCollider>())
                {
                    // The ray in the box's own frame, against its half sizes on each axis.
                    Quaternion inverse = Quaternion.Inverse(box.transform.rotation);
                    Vector3 o = inverse * (ray.origin - box.transform.position) - box.center;
                    Vector3 d = inverse * ray.direction;
                    float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
                    for (int i = 0; i < 3; i++)
                    {
                        float half = box.size[i] / 2;
                        if (Math.Abs(d[i]) < 1e-6f)
                        {
                            if (Math.Abs(o[i]) > half)
                                exit = float.NegativeInfinity;
                            continue;
                        }
                        float t1 = (-half - o[i]) / d[i], t2 = (half - o[i]) / d[i];
                        enter = Math.Max(enter, Math.Min(t1, t2));
                        exit = Math.Min(exit, Math.Max(t1, t2));
                    }
                    // A ray that starts inside a box does not hit it, as in Unity.
                    if (enter <= exit && enter >= 0 && enter <= nearest)
                    {
                        nearest = enter;
                        hitInfo.collider = box;
                    }
                }
            return hitInfo.collider != null;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        /// <summary>The camera on the object tagged "MainCamera".</summary>
        public static Camera main { get { return GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>(); } }

        public Vector3 ViewportToWorldPoint(Vector3 p)
        {
            float height = 2f * p.z * (float)Math.Tan(fieldOfView * Math.PI / 360.0);
            float width = height * Screen.width / Screen.height;
            return transform.position + transform.rotation * new Vector3((p.x - 0.5f) * width, (p.y - 0.5f) * height, p.z);
        }
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return EngineLoop.keysDown.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return EngineLoop.keysUp.Contains(key); }
    }

    public static class Time
    {
        /// <summary>
        /// This stub fixes deltaTime at 1/60 s, so 60 frames always make one second. Unity reports
        /// the real duration of each frame.
        /// </summary>
        public static float deltaTime { get { return 1f / 60f; } }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is always 1920 by 1080 here. Unity reports the actual screen size.
        /// </summary>
        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
    }

    /// <summary>Saved in a file in the working folder, so values last to the next launch.</summary>
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.txt";
        private static Dictionary<string, int> values;

        private static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(FileName)
                        ? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
                        : new Dictionary<string, int>();
                return values;
            }
        }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out int v) ? v : defaultValue; }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            // Every SetInt and DeleteAll rewrites PlayerPrefs.txt at once. Unity instead writes on
            // PlayerPrefs.Save or when the application quits.
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        private static void Save()
        {
            File.WriteAllLines(FileName, Values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Application
    {
        /// <summary>No browser here: the address is written to the console.</summary>
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public class GUIStyle
    {
    }

    public static class GUI
    {
        /// <summary>Nothing is drawn here: the label is written to the console.</summary>
        public static void Label(Rect position, string text, GUIStyle style)
        {
            Console.WriteLine("GUI.Label at (" + position.x + ", " + position.y + "): " + text);
        }
    }

    public static class Gizmos
    {
        public static Color color;
        /// <summary>
        /// This draws nothing. Unity draws the sphere in the editor's scene view.
        /// </summary>
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }

    public static class RenderSettings
    {
        public static Material skybox;
        public static float fogDensity;
        public static Color fogColor;
        public static float reflectionIntensity = 1;
    }

    public class Material : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Nothing here ever sets isPlaying back to false. In Unity it turns false when the clip
        /// ends or the source is stopped.
        /// </summary>
        public bool isPlaying { get; private set; }

        /// <summary>A disabled source plays nothing, as in Unity.</summary>
        public void Play()
        {
            if (!enabled)
                return;
            isPlaying = true;
            Console.WriteLine("Sound: " + name);
        }

        public void PlayOneShot(AudioClip clip)
        {
            if (!enabled)
                return;
            isPlaying = true;
            Console.WriteLine("Sound: " + clip.name);
        }
    }

    public class Light : Behaviour
    {
        public float intensity = 1f;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class SkinnedMeshRenderer : Component
    {
        public bool enabled = true;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent) { }
    }
}
