// A stand-in for the Unity engine, not the engine itself: the value types that src/ uses.
namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's Vector3, this one has no == operator, which in Unity compares within a small
    /// tolerance.
    /// </summary>
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1);
        public static Vector3 down => new Vector3(0, -1);
        public static Vector3 left => new Vector3(-1, 0);
        public static Vector3 right => new Vector3(1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 up => new Vector2(0, 1);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    /// <summary>
    /// Here identity is just the empty default value, while Unity's identity is the rotation (0, 0,
    /// 0, 1).
    /// </summary>
    public struct Quaternion { public static Quaternion identity => default; }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1);
        public static Color white => new Color(1, 1, 1, 1);
        public override string ToString() => this == gray ? "gray" : this == white ? "white" : $"({r}, {g}, {b}, {a})";
    }

    public enum KeyCode { Mouse0 = 323 }
    public enum CursorMode { Auto, ForceSoftware }
    public enum TextAnchor { MiddleLeft = 3, MiddleCenter = 4 }
}
