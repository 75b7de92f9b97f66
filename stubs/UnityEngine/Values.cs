// Stand-in for the Unity engine: vectors, rotations, colours and pi, with the members that the scripts
// in src/ call. Rotations follow Unity's convention: Euler turns about z, then x, then y, and
// eulerAngles reads them back in 0..360.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Unity's Vector3 has arithmetic operators; this stub has none, so sums and per-axis
        /// products or quotients go through these internal helpers instead.
        /// </summary>
        internal static Vector3 Add(Vector3 a, Vector3 b, float sign = 1) => new Vector3(a.x + sign * b.x, a.y + sign * b.y, a.z + sign * b.z);

        internal static Vector3 Scale(Vector3 scale, Vector3 v, bool divide) =>
            divide ? new Vector3(v.x / scale.x, v.y / scale.y, v.z / scale.z) : new Vector3(v.x * scale.x, v.y * scale.y, v.z * scale.z);
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        /// <summary>
        /// Private here, unlike Unity, whose four-float constructor is public.
        /// </summary>
        Quaternion(double x, double y, double z, double w)
        {
            this.x = (float)x;
            this.y = (float)y;
            this.z = (float)z;
            this.w = (float)w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Quaternion Euler(float x, float y, float z) => Multiply(Multiply(Turn(0, 1, 0, y), Turn(1, 0, 0, x)), Turn(0, 0, 1, z));

        public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);

        public Vector3 eulerAngles
        {
            get
            {
                double m02 = 2 * (x * z + w * y), m12 = 2 * (y * z - w * x), m22 = 1 - 2 * (x * x + y * y);
                double m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
                return new Vector3(Degrees(Math.Asin(Math.Clamp(-m12, -1, 1))), Degrees(Math.Atan2(m02, m22)), Degrees(Math.Atan2(m10, m11)));
            }
        }

        static float Degrees(double radians) => (float)((radians * 180 / Math.PI + 360) % 360);

        static Quaternion Turn(double ax, double ay, double az, double degrees)
        {
            double half = degrees * Math.PI / 360;
            return new Quaternion(ax * Math.Sin(half), ay * Math.Sin(half), az * Math.Sin(half), Math.Cos(half));
        }

        internal static Quaternion Multiply(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        internal static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

        internal static Vector3 Rotate(Quaternion q, Vector3 v)
        {
            Quaternion r = Multiply(Multiply(q, new Quaternion(v.x, v.y, v.z, 0)), Inverse(q));
            return new Vector3(r.x, r.y, r.z);
        }
    }

    /// <summary>
    /// Empty in this stub; Unity's Color holds r, g, b and a.
    /// </summary>
    public struct Color
    {
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;
    }

    // Four bytes a pixel, in this order: the layout of a webcam frame in memory.
    public struct Color32
    {
        public byte r, g, b, a;
    }
}
