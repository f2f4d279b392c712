// Stand-in for the Unity engine's value types: Vector3, Quaternion (real rotation math, angles in
// degrees) and Rect.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Equality here is exact per component; Unity's == calls vectors equal within a tiny distance.
    /// </summary>
    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 up => new Vector3(0, 1, 0);

        public override string ToString() => FormattableString.Invariant($"({x:0.###}, {y:0.###}, {z:0.###})");
    }

    /// <summary>
    /// Equality is exact here too, unlike Unity's dot-based ==.
    /// </summary>
    public record struct Quaternion(float x, float y, float z, float w)
    {
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            var half = angle * MathF.PI / 360;
            var s = MathF.Sin(half) / MathF.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
            return new Quaternion(axis.x * s, axis.y * s, axis.z * s, MathF.Cos(half));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public override string ToString() => FormattableString.Invariant($"({x:0.###}, {y:0.###}, {z:0.###}, {w:0.###})");
    }

    public record struct Rect(float x, float y, float width, float height)
    {
        public override string ToString() => FormattableString.Invariant($"({x:0.###}, {y:0.###}, {width:0.###}, {height:0.###})");
    }
}
