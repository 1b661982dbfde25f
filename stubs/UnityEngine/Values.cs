// Stand-in for the Unity engine's value types and static helpers (Vector2, Vector3, Vector4,
// Quaternion, Color, Random, Time): only the members that src/ uses, with the engine's implicit
// conversions.
using System;

namespace UnityEngine
{
    public record struct Vector2(float x, float y);

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public record struct Vector4(float x, float y, float z, float w);

    public record struct Color(float r, float g, float b, float a)
    {
        public static implicit operator Color(Vector4 v) => new Color(v.x, v.y, v.z, v.w);
    }

    public record struct Quaternion(float x, float y, float z, float w)
    {
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        // The engine turns about z, then x, then y.
        public static Quaternion Euler(float x, float y, float z)
        {
            double h = Math.PI / 360;
            double cx = Math.Cos(x * h), sx = Math.Sin(x * h), cy = Math.Cos(y * h), sy = Math.Sin(y * h);
            double cz = Math.Cos(z * h), sz = Math.Sin(z * h);
            return new Quaternion((float)(cy * sx * cz + sy * cx * sz), (float)(sy * cx * cz - cy * sx * sz),
                (float)(cy * cx * sz - sy * sx * cz), (float)(cy * cx * cz + sy * sx * sz));
        }

        // The angles that Euler takes back, in degrees.
        public Vector3 eulerAngles
        {
            get
            {
                double d = 180 / Math.PI;
                return new Vector3((float)(Math.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1)) * d),
                    (float)(Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y)) * d),
                    (float)(Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z)) * d));
            }
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // The top is left out, as in the engine; an empty range gives its bottom.
        public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);

        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
        public static float unscaledDeltaTime;
    }
}
