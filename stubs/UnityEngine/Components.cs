// Stand-in for the Unity engine: the components and assets that the scripts in src/ use, and the
// webcam, a device whose frames the host puts before it. Nothing is drawn: renderers, colliders
// and cameras only keep their state, and Animation and AudioSource record what was played.
using System;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
    }

    public class Animation : Behaviour
    {
        public void Play(string animation) => Host.Played.Add(gameObject.name + " " + animation);
    }

    public class AudioSource : Behaviour
    {
        public void Play() => Host.Played.Add(gameObject.name);
    }

    public class Mesh : Object
    {
        public Vector3[] vertices;
        public int[] triangles;
        public Vector2[] uv;
    }

    public class Material : Object
    {
        public Material(string contents)
        {
        }
    }

    public class Sprite : Object
    {
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    // Blank until the host puts a frame before it (Host.CameraFrame).
    public class WebCamTexture : Texture
    {
        internal static Color32[] frame = new Color32[0];
        internal static int frameNumber;
        int framesRead;
        bool playing;

        public int requestedWidth, requestedHeight;

        public WebCamTexture(int requestedWidth, int requestedHeight)
        {
            this.requestedWidth = requestedWidth;
            this.requestedHeight = requestedHeight;
        }

        public void Play() => playing = true;

        public void Stop() => playing = false;

        // True while a frame that was not read yet stands before the camera.
        public bool didUpdateThisFrame => playing && framesRead != frameNumber;

        public Color32[] GetPixels32(Color32[] colors)
        {
            Array.Clear(colors);
            Array.Copy(frame, colors, Math.Min(frame.Length, colors.Length));
            framesRead = frameNumber;
            return colors;
        }
    }
}
