// Stand-in for Unity's math types (UnityEngine): Vector2, Vector3, Quaternion, Color, Mathf, Random.
// The vector and rotation work is handed on to System.Numerics.
using SN = System.Numerics;

namespace UnityEngine
{
    public enum Space { World, Self }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0, 0);
        public override string ToString() => $"({x:F2}, {y:F2})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        internal Vector3(SN.Vector3 v) : this(v.X, v.Y, v.Z) { }
        internal SN.Vector3 N => new SN.Vector3(x, y, z);

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 down => new Vector3(0, -1, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);

        public float magnitude => N.Length();
        public Vector3 normalized => magnitude < 1e-6f ? zero : new Vector3(SN.Vector3.Normalize(N));

        public static float Distance(Vector3 a, Vector3 b) => SN.Vector3.Distance(a.N, b.N);
        public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.N * b.N);
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 d = target - current;
            float m = d.magnitude;
            if (m <= maxDistanceDelta || m == 0f) return target;
            return current + d / m * maxDistanceDelta;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.N + b.N);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.N - b.N);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.N);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.N * d);
        public static Vector3 operator *(float d, Vector3 a) => new Vector3(a.N * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.N / d);
        public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override bool Equals(object o) => o is Vector3 v && this == v;
        public override int GetHashCode() => N.GetHashCode();
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        internal SN.Quaternion q;
        internal Quaternion(SN.Quaternion q) { this.q = q; }
        public static Quaternion identity => new Quaternion(SN.Quaternion.Identity);

        // Unity turns about z, then x, then y: the same order as yaw-pitch-roll.
        public static Quaternion Euler(float x, float y, float z)
        {
            const float rad = (float)(System.Math.PI / 180.0);
            return new Quaternion(SN.Quaternion.CreateFromYawPitchRoll(y * rad, x * rad, z * rad));
        }

        public static Quaternion LookRotation(Vector3 forward)
        {
            Vector3 f = forward.normalized;
            if (f.magnitude == 0f) return identity;
            Vector3 up = System.Math.Abs(f.y) > 0.999f ? Vector3.forward : Vector3.up;
            SN.Vector3 r = SN.Vector3.Normalize(SN.Vector3.Cross(up.N, f.N));
            SN.Vector3 fn = f.N, u = SN.Vector3.Cross(fn, r);
            var m = new SN.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, fn.X, fn.Y, fn.Z, 0, 0, 0, 0, 1);
            return new Quaternion(SN.Quaternion.Normalize(SN.Quaternion.CreateFromRotationMatrix(m)));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(SN.Quaternion.Concatenate(b.q, a.q));
        public static Vector3 operator *(Quaternion r, Vector3 v) => new Vector3(SN.Vector3.Transform(v.N, r.q));
        public static Quaternion Inverse(Quaternion r) => new Quaternion(SN.Quaternion.Inverse(r.q));
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red => new Color(1, 0, 0);
        public static Color green => new Color(0, 1, 0);
        public static Color black => new Color(0, 0, 0);
        public static Color white => new Color(1, 1, 1);
        public static Color yellow => new Color(1, 0.92156863f, 0.015686275f);
        public static bool operator ==(Color x, Color y) => x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a;
        public static bool operator !=(Color x, Color y) => !(x == y);
        public override bool Equals(object o) => o is Color c && this == c;
        public override int GetHashCode() => (r, g, b, a).GetHashCode();
        public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * System.Math.Clamp(t, 0f, 1f);
        public static float Min(float a, float b) => a < b ? a : b;
    }

    public static class Random
    {
        static System.Random rng = new System.Random();
        public static void InitState(int seed) { rng = new System.Random(seed); }
        // The int form leaves out its top and gives min when min equals max.
        public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
        // The float form takes both ends.
        public static float Range(float min, float max) => min + (max - min) * (float)(rng.Next(0, (1 << 24) + 1) / (double)(1 << 24));
    }
}
