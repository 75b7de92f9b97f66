// Stand-in for the Unity engine: the frame loop that Unity runs for the scripts (Start, Update,
// coroutines, OnGUI, destruction at the end of the frame), and the hooks through which the host,
// a test or the example, drives it and reads what the scripts asked for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        // What the scripts asked for: the last scene loaded, the clips and sounds played (as
        // "object clip" and "object"), the labels drawn this frame and the log.
        public static string SceneAsked;
        public static readonly List<string> Played = new List<string>();
        public static readonly List<string> Labels = new List<string>();
        public static readonly List<string> Log = new List<string>();

        // The answer to the camera permission.
        public static bool CameraAllowed = true;

        internal static double time;
        internal static int frame;
        internal static readonly List<Object> destroying = new List<Object>();
        static readonly List<Routine> routines = new List<Routine>();

        // The scene ends: its running scripts get OnDisable, then everything starts anew.
        public static void Reset()
        {
            foreach (MonoBehaviour script in Scripts())
            {
                script.Disabling();
            }
            GameObject.scene.Clear();
            routines.Clear();
            destroying.Clear();
            Played.Clear();
            Labels.Clear();
            Log.Clear();
            PlayerPrefs.DeleteAll();
            SceneAsked = null;
            CameraAllowed = true;
            time = 0;
            frame = 0;
            Input.location.lastData = new LocationInfo();
            Input.acceleration = new Vector3();
            WebCamTexture.frame = new Color32[0];
            WebCamTexture.frameNumber = 0;
            Screen.orientation = 0;
        }

        // The scene's objects, switched off ones included, and the saved values.
        public static IReadOnlyList<GameObject> Objects => GameObject.scene;
        public static IReadOnlyDictionary<string, object> Saved => PlayerPrefs.saved;

        // Advances one frame of the given length.
        public static void Frame(float seconds)
        {
            frame++;
            time += seconds;
            Time.deltaTime = seconds;
            foreach (MonoBehaviour script in Scripts().Where(s => !s.started))
            {
                if (script.live)
                {
                    script.started = true;
                    if (script.Call("Start") is IEnumerator routine)
                    {
                        script.StartCoroutine(routine);
                    }
                }
            }
            foreach (MonoBehaviour script in Scripts().Where(s => s.started))
            {
                if (script.live)
                {
                    script.Call("Update");
                }
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.owner.gone)
                {
                    routines.Remove(routine);
                }
                else if (routine.Due)
                {
                    routine.Step();
                }
            }
            Labels.Clear();
            foreach (MonoBehaviour script in Scripts().Where(s => s.started && s.live))
            {
                script.Call("OnGUI");
            }
            // An OnDisable sent here may destroy more objects; they go in this frame too.
            while (destroying.Count > 0)
            {
                Object obj = destroying[0];
                destroying.RemoveAt(0);
                Remove(obj);
            }
        }

        // Puts a frame, four bytes a pixel, before the webcam; a last partial pixel is padded with zeros.
        public static void CameraFrame(byte[] pixels)
        {
            var frame = new Color32[(pixels.Length + 3) / 4];
            Array.Resize(ref pixels, frame.Length * 4);
            for (int i = 0; i < frame.Length; i++)
            {
                frame[i] = new Color32 { r = pixels[4 * i], g = pixels[4 * i + 1], b = pixels[4 * i + 2], a = pixels[4 * i + 3] };
            }
            WebCamTexture.frame = frame;
            WebCamTexture.frameNumber++;
        }

        static MonoBehaviour[] Scripts() => GameObject.scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();

        static void Remove(Object obj)
        {
            if (obj is GameObject g)
            {
                foreach (MonoBehaviour script in g.components.OfType<MonoBehaviour>().ToArray())
                {
                    script.Disabling();
                }
                foreach (Transform child in g.transform.children.ToArray())
                {
                    Remove(child.gameObject);
                }
                g.transform.parent?.children.Remove(g.transform);
                GameObject.scene.Remove(g);
            }
            else if (obj is Component c)
            {
                (c as MonoBehaviour)?.Disabling();
                c.gameObject.components.Remove(c);
            }
            obj.destroyed = true;
        }

        // Runs at once up to the first yield, as StartCoroutine does.
        internal static void Run(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            routine.Step();
        }

        sealed class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator body;
            object waitingFor;
            double since;
            int stepFrame;

            // null waits one frame, WaitForSeconds that much frame time, an AsyncOperation until done.
            internal bool Due => frame > stepFrame && (waitingFor switch
            {
                WaitForSeconds wait => time - since >= wait.seconds - 1e-4,
                AsyncOperation operation => operation.isDone,
                _ => true,
            });

            internal void Step()
            {
                try
                {
                    if (body.MoveNext())
                    {
                        waitingFor = body.Current;
                        since = time;
                        stepFrame = frame;
                        return;
                    }
                }
                catch (Exception e)
                {
                    Debug.Log(e);
                }
                routines.Remove(this);
            }
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }
}
