// Stand-in of the Unity engine, not Unity itself: the player loop. Unity runs it inside the
// player; here the example and the tests call it to play frames, tap keys and clear the scene.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();

        /// <summary>
        /// Plays one frame: scripts disabled or deactivated since the last frame get OnDisable, those
        /// created or activated wake first (every Awake and OnEnable before any Start), then Start,
        /// Update, coroutines and OnGUI, each only for enabled scripts of active objects; destroyed
        /// objects go at the end, with OnDisable.
        /// </summary>
        public static void Frame()
        {
            List<MonoBehaviour> all = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour b in all)
            {
                if (!b.gameObject.activeInHierarchy || !b.enabled)
                {
                    Disable(b);
                    if (!b.gameObject.activeInHierarchy)
                        continue;
                }
                if (!b.awoken)
                {
                    b.awoken = true;
                    b.Call("Awake");
                }
                if (b.enabled && !b.wasEnabled)
                {
                    b.wasEnabled = true;
                    b.Call("OnEnable");
                }
            }
            foreach (MonoBehaviour b in all.Where(Running))
                if (!b.started)
                {
                    b.started = true;
                    b.Call("Start");
                }
            foreach (MonoBehaviour b in all.Where(b => b.started))
                if (Running(b))
                    b.Call("Update");
            foreach (var c in coroutines.ToArray())
                if (!c.owner || !c.owner.gameObject.activeInHierarchy || !c.routine.MoveNext())
                    coroutines.Remove(c);
            foreach (MonoBehaviour b in all.Where(b => b.started))
                if (Running(b))
                    b.Call("OnGUI");
            foreach (Object o in destroyQueue.ToArray())
                DestroyNow(o);
            destroyQueue.Clear();
        }

        /// <summary>Presses the key in one frame and releases it in the next.</summary>
        public static void Tap(KeyCode key)
        {
            keysDown.Add(key);
            Frame();
            keysDown.Clear();
            keysUp.Add(key);
            Frame();
            keysUp.Clear();
        }

        /// <summary>Empties the scene and the engine's and plug-ins' static state, as a new launch.</summary>
        public static void Clear()
        {
            foreach (GameObject o in objects.ToArray())
                DestroyNow(o);
            coroutines.Clear();
            destroyQueue.Clear();
            RenderSettings.skybox = null;
            RenderSettings.fogDensity = 0;
            RenderSettings.fogColor = default(Color);
            RenderSettings.reflectionIntensity = 1;
            ControlFreak2.CFCursor.lockState = CursorLockMode.None;
            ControlFreak2.CFCursor.visible = true;
            ChartboostSDK.Chartboost.Reset();
        }

        private static bool Running(MonoBehaviour b)
        {
            return b && b.enabled && b.gameObject.activeInHierarchy;
        }

        private static void Disable(Component c)
        {
            if (c is MonoBehaviour b && b.wasEnabled)
            {
                b.wasEnabled = false;
                b.Call("OnDisable");
            }
        }

        private static void DestroyNow(Object o)
        {
            if (o is Component c)
            {
                Disable(c);
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                return;
            }
            var go = (GameObject)o;
            foreach (Transform child in go.transform.children.ToArray())
                DestroyNow(child.gameObject);
            go.components.ForEach(Disable);
            go.transform.Attach(null);
            go.destroyed = true;
            go.components.ForEach(x => x.destroyed = true);
            objects.Remove(go);
        }
    }
}
