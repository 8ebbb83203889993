// Stand-in for Unity's engine, written for this project: Vector2, Vector3 and Quaternion with the members
// that the game's scripts call.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public float magnitude => (float)Math.Sqrt(x * x + y * y);

        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y);
    }

    /// <summary>
    /// Unity's Vector3 overrides ToString to print its components; this stub does not, so a Vector3
    /// prints as its type name.
    /// </summary>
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

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        // 在一步之内时返回目标本身
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 差 = target - current;
            float 距离 = (float)Math.Sqrt(差.x * 差.x + 差.y * 差.y + 差.z * 差.z);
            if (距离 <= maxDistanceDelta) return target;
            float 比例 = maxDistanceDelta / 距离;
            return new Vector3(current.x + 差.x * 比例, current.y + 差.y * 比例, current.z + 差.z * 比例);
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        // 角度制,先绕 z,再绕 x,最后绕 y
        public static Quaternion Euler(float x, float y, float z)
        {
            double 半 = Math.PI / 360;
            float cx = (float)Math.Cos(x * 半), sx = (float)Math.Sin(x * 半);
            float cy = (float)Math.Cos(y * 半), sy = (float)Math.Sin(y * 半);
            float cz = (float)Math.Cos(z * 半), sz = (float)Math.Sin(z * 半);
            return new Quaternion(cy * sx * cz + sy * cx * sz, sy * cx * cz - cy * sx * sz, cy * cx * sz - sy * sx * cz, cy * cx * cz + sy * sx * sz);
        }
    }
}
