// Stand-in for Unity's value types (part of the UnityEngine stand-in, see Engine.cs).
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
    }

    // Holds the Euler angles in degrees, each in [0, 360).
    public struct Quaternion
    {
        public Vector3 eulerAngles { get; private set; }

        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(Wrap(x), Wrap(y), Wrap(z)) };

        static float Wrap(float angle) => (angle % 360 + 360) % 360;

        // turns the point about z, then x, then y, as Unity does
        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            var a = rotation.eulerAngles * (MathF.PI / 180);
            var p = new Vector3(point.x * MathF.Cos(a.z) - point.y * MathF.Sin(a.z), point.x * MathF.Sin(a.z) + point.y * MathF.Cos(a.z), point.z);
            p = new Vector3(p.x, p.y * MathF.Cos(a.x) - p.z * MathF.Sin(a.x), p.y * MathF.Sin(a.x) + p.z * MathF.Cos(a.x));
            return new Vector3(p.x * MathF.Cos(a.y) + p.z * MathF.Sin(a.y), p.y, p.z * MathF.Cos(a.y) - p.x * MathF.Sin(a.y));
        }
    }

    /// <summary>
    /// Has no alpha, unlike Unity's Color. Its == is exact, where Unity's allows a small tolerance,
    /// and ToString gives a name instead of Unity's RGBA form.
    /// </summary>
    public struct Color
    {
        public float r;
        public float g;
        public float b;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
        }

        public static Color red => new Color(1, 0, 0);
        public static Color green => new Color(0, 1, 0);
        public static Color blue => new Color(0, 0, 1);
        public static Color yellow => new Color(1, 0.92f, 0.016f);

        public static bool operator ==(Color a, Color b) => a.r == b.r && a.g == b.g && a.b == b.b;
        public static bool operator !=(Color a, Color b) => !(a == b);
        public override bool Equals(object other) => other is Color color && this == color;
        public override int GetHashCode() => HashCode.Combine(r, g, b);

        public override string ToString() => this == red ? "red" : this == green ? "green" : this == blue ? "blue" : this == yellow ? "yellow"
            : string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", r, g, b);
    }

    /// <summary>
    /// Only nine keys, numbered 0 to 8, where Unity's KeyCode has many more with other values.
    /// </summary>
    public enum KeyCode
    {
        W, A, S, D, UpArrow, DownArrow, LeftArrow, RightArrow, Escape
    }

    public enum RigidbodyConstraints
    {
        None = 0,
        FreezeAll = 126
    }

    public enum CursorLockMode
    {
        None
    }
}
