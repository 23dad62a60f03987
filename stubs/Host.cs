// Part of the Unity stand-in: the least a host needs to drive it, in place of the engine's player
// loop and its input. The host builds objects in code, hands in touches and clicks, delivers
// trigger and visibility messages with GameObject.SendMessage, and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        public static readonly List<Touch> Touches = new List<Touch>();
        internal static readonly List<Vector2> Clicks = new List<Vector2>();
        internal static List<KeyValuePair<MonoBehaviour, IEnumerator>> routines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();

        // A click at a screen point, measured from the top-left corner, for the next frame's GUI.
        public static void Click(float x, float y)
        {
            Clicks.Add(new Vector2(x, y));
        }

        // Unloads the scene: every object is destroyed, and time, input and the active scene start
        // anew.
        public static void Reset()
        {
            GameObject.scene.ToList().ForEach(go => go.Remove());
            routines.Clear();
            Touches.Clear();
            Clicks.Clear();
            Time.timeScale = 1;
            Time.deltaTime = 0;
            Time.timeSinceLevelLoad = 0;
            SceneManagement.SceneManager.active = "";
        }

        // One frame: Awake once, Start once, Update and OnGUI on the enabled behaviours of active
        // objects, then every coroutine that waited from an earlier frame resumes.
        public static void Frame(float step)
        {
            Time.deltaTime = step * Time.timeScale;
            Time.frameCount++;
            Time.timeSinceLevelLoad += Time.deltaTime;
            int waiting = routines.Count;
            Each(b => !b.awoken, b =>
            {
                b.awoken = true;
                b.Call("Awake");
            });
            Each(b => !b.started, b =>
            {
                b.started = true;
                b.Call("Start");
            });
            Each(b => b.started, b => b.Call("Update"));
            Each(b => b.started, b => b.Call("OnGUI"));
            List<KeyValuePair<MonoBehaviour, IEnumerator>> kept = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
            for (int i = 0; i < routines.Count; i++)
            {
                GameObject owner = routines[i].Key.gameObject;
                if (i >= waiting || (owner != null && owner.activeSelf && routines[i].Value.MoveNext()))
                {
                    kept.Add(routines[i]);
                }
            }
            routines = kept;
            Clicks.Clear();
        }

        // Checked before each call, as an earlier call may have destroyed or switched off the object.
        static void Each(Func<MonoBehaviour, bool> due, Action<MonoBehaviour> call)
        {
            foreach (MonoBehaviour b in GameObject.scene.ToList().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList())
            {
                if (due(b) && b.enabled && b.gameObject != null && b.gameObject.activeSelf)
                {
                    call(b);
                }
            }
        }
    }
}
